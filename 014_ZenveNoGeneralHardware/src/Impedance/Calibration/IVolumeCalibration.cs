using System;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// volume calibration interface
  /// </summary>
  public interface IVolumeCalibration : IMeasurement
  {
    /// <summary>
    /// Probe frequency and reference cavity for the step; each step reports the uncalibrated float
    /// value from the device.
    /// </summary>
    int Frequency { get; set; }
    CavitySize CavitySize { get; set; }

    /// <summary>
    /// Event is raised every time when a new calibration step is finished.
    /// </summary>
    event VolumeCalibrationResultDelegate VolumeCalibrationResult;

    /// <summary>
    /// Event is raised every time when a calibration is finished.
    /// </summary>
    event Action<CalibrationResult> CalibrationComplete;
  }

  /// <summary>
  /// Used for calibration the volume just after the pressure tubing has been connected.
  /// </summary>
  public interface IVolumeCalibration2 : IMeasurement
  {
    /// <summary>
    /// To restart the measurement after an error has occured.
    /// </summary>
    void Continue();

    /// <summary>
    /// Event is raised every time when a new calibration step is finished.
    /// </summary>
    event Action<double, int, double> VolumeCalibrationResult;

    /// <summary>
    /// Event is raised every time when a calibration is finished.
    /// Values are:
    /// Complete = 0 
    /// Error = 1 
    /// Incomplete = 2 
    /// </summary>
    event Action<CalibrationResult> CalibrationComplete;

    /// <summary>
    /// Event raised when the calibration is paused due to the discovery of an error in the calibration, or due to manual intervention.
    /// </summary>
    event Action<double> CalibrationPaused;
  }

  /// <summary>
  /// event holding the "uncalibrated" value calculated after
  /// finishing one calibration step of the volume calibration
  /// </summary>
  public delegate void VolumeCalibrationResultDelegate(float uncalibratedValue);
}
