namespace ZenveNo.GeneralHardware.HardwareCalibration
{
  /// <summary>
  /// The calibration held by the hardware, handed to the calibration nodes.
  /// </summary>
  public interface IHardwareCalibration
  {
  }
}
