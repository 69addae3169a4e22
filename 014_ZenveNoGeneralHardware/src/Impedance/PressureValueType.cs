namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// pressure value type for interacting with pressure pump
  /// </summary>
  public enum PressureValueType
  {
    /// <summary>
    /// Absolute means the value is the target pressure itself, Relative means an offset from the
    /// current pressure, and Halt keeps the pump where it is.
    /// </summary>
    Absolute,
    Relative,
    Halt
  };
}
