namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  /// <summary>
  /// Determines preferred calibration level.
  /// </summary>
  public enum PreferredCalibrationLevel
  {
    /// <summary>
    /// Use stable sound pressure level (SPL).
    /// </summary>
    StableSpl,

    /// <summary>
    /// Use stable hearing level (HL).
    /// </summary>
    StableHl
  }
}
