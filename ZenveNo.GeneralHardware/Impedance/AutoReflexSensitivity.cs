namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// AutoCustom takes its value from SensitivityValue.
  /// </summary>
  public enum AutoReflexSensitivity
  {
    AutoCustom
  }
}
