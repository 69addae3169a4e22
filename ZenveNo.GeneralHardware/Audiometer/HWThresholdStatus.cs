namespace ZenveNo.GeneralHardware.Audiometer
{
  /// <summary>
  /// No members are declared, so every value, 0 included, is unnamed.
  /// </summary>
  public enum HWThresholdStatus
  {
  }
}
