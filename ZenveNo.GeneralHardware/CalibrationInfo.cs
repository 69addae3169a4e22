namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// One entry of a calibration standard, shared by the audiometer and impedance standards.
  /// </summary>
  public class CalibrationInfo
  {
  }
}
