namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Chooses the curve that CurveData returns.
  /// </summary>
  public enum CurveType
  {
    /// <summary>
    /// curve of measured click
    /// </summary>
    MeasuredClick,
    /// <summary>
    /// curve of source reflectance
    /// </summary>
    SourceReflectance,
    /// <summary>
    /// curve of source impedance
    /// </summary>
    SourceImpedance
  }
}
