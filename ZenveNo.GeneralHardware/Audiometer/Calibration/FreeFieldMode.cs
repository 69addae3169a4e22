namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  /// <summary>
  /// No members are declared, so default(FreeFieldMode) is 0 and unnamed.
  /// </summary>
  public enum FreeFieldMode
  {
  }
}
