using System;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Calibrates the selected sensor at CalibrationPressure, a d/a converter value, and reports the
  /// result per sensor.
  /// </summary>
  public interface IPressureCalibration : IMeasurement
  {
    /// <summary>
    /// Gets the supported sensors
    /// </summary>
    System.Collections.Generic.IEnumerable<SensorType> SupportedSensors { get; }

    /// <summary>
    /// Selects the sensor type
    /// </summary>
    /// <remarks>
    /// Default = Mainboard        
    /// </remarks>
    SensorType SensorType { get; set; }

    /// <summary>
    /// Calibration pressure (d/a converter)
    /// </summary>
    int CalibrationPressure { get; set; }

    /// <summary>
    /// Event raised when a calibration step is done
    /// </summary>
    event Action<SensorType, double> PressureCalibrationResult;
  }
}
