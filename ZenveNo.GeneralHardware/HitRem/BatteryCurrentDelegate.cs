namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// The battery current measured during a run, at the stimulus frequency (0 for a broadband
  /// signal).
  /// </summary>
  public delegate void BatteryCurrentDelegate(int frequency, double current);
}
