namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// units of altitude
  /// /// </summary>
  public enum AltitudeUnit
  {
    /// <summary>
    /// Unit for both CalibrationAltitude and UsageAltitude; switching the unit does not convert the
    /// stored numbers.
    /// </summary>
    Meters,
    Feet
  }

  /// <summary>
  /// altitude settings of the device
  /// </summary>
  public interface IAltitudeSetup
  {
    /// <summary>
    /// unit of the altitude values
    /// </summary>
    AltitudeUnit AltitudeUnit { get; set; }
    /// <summary>
    /// altitude at which the device was calibrated
    /// </summary>
    int CalibrationAltitude { get; set; }
    /// <summary>
    /// altitude at which the device is used
    /// </summary>
    int UsageAltitude { get; set; }
  }
}
