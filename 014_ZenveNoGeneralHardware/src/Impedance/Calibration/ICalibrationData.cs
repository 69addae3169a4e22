/*
 * Declares paired Get and Set operations for calibration data of the mainboard, shoulder box,
 * probe and preamp transducer, each taking a path string.
 */
namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  public interface ICalibrationData
  {
    void GetMainboardCalibrationData(string path);
    void GetShoulderBoxCalibrationData(string path);
    void GetProbeCalibrationData(string path);
    void GetPreAmpTransducerCalibrationData(string path);
    /// <summary>
    /// The All variants sit beside the four single-part methods.
    /// </summary>
    void GetAllCalibrationData(string path);

    void SetMainboardCalibrationData(string path);
    void SetShoulderBoxCalibrationData(string path);
    void SetProbeCalibrationData(string path);
    void SetPreAmpTransducerCalibrationData(string path);
    void SetAllCalibrationData(string path);
  }
}
