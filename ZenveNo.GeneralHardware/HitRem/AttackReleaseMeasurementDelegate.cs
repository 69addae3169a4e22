namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// One point of an attack/release curve: time (ms) and the levels (dB) of the two channels.
  /// </summary>
  public delegate void AttackReleaseMeasurementDelegate(int milliseconds, double firstLevel, double secondLevel);
}
