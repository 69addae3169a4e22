namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Pressure sensors that can be calibrated; the values are single bits, with AllSensors as its
  /// own bit rather than the OR of the others.
  /// </summary>
  public enum SensorType
  {
    /// <summary>
    /// pressure pump after calibration
    /// </summary>
    Mainboard = 1,
    /// <summary>
    /// calibration of dc-offset
    /// </summary>
    MainboardSafetyValve = 2,
    /// <summary>
    /// shoulder box pump of old titan
    /// </summary>
    ShoulderBox = 4,
    /// <summary>
    /// all sensors
    /// </summary>
    AllSensors = 8
  }
}
