using ZenveNo.GeneralHardware.Impedance;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// transducer calibration interface
  /// </summary>
  public interface ITransducerCalibration : IMeasurement
  {
    /// <summary>
    /// Output, signal, frequency and level select the calibration point; call UpdateConfiguration
    /// after changing them so the device uses the new point.
    /// </summary>
    OutputTransducer Output { get; set; }
    SignalType Signal { get; set; }
    int Frequency { get; set; }
    double CalibrationLevel { get; set; }
    void UpdateConfiguration();

    /// <summary>
    /// Calibration value at the chosen level; keep it within MinCalibrationValue to
    /// MaxCalibrationValue, which change with CalibrationLevel.
    /// </summary>
    double CalibrationValue { get; set; }

    /// <summary>
    /// Getter and setter for the actual calibration value. Calibration level
    /// has changed impact on this value.
    /// </summary>
    double MinCalibrationValue { get; }

    /// <summary>
    /// Getter and setter for the actual calibration value. Calibration level
    /// has changed impact on this value.
    /// </summary>
    double MaxCalibrationValue { get; }
  }
}
