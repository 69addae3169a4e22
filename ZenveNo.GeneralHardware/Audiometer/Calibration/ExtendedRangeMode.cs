namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  /// <summary>
  /// No members are declared, so every value, the default included, is unnamed.
  /// </summary>
  public enum ExtendedRangeMode
  {
  }
}
