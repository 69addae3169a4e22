namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// Pressure to use after measurement
  /// </summary>
  public enum PostMeasurementPressureMode : int
  {
    /// <summary>
    /// use as absolute pressure
    /// </summary>
    Absolute = 0,
    /// <summary>
    /// use as relative pressure
    /// </summary>
    Relative = 1
  }
}
