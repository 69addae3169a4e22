using ZenveNo.GeneralHardware.Impedance.Calibration;

namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// interface to the wideband absorbance measurement (single probe tone measurement)
  /// </summary>
  public interface IWideBandAbsorbanceMeasurement : IMeasurement
  {
    /// <summary>
    /// Static pressure applied during the absorbance sweep.
    /// </summary>
    double Pressure { get; set; }

    /// <summary>
    /// optinal! overrides level of patient probe tone
    /// </summary>
    double StimulusLevel { get; set; }
    /// <summary>
    /// start frequency of the measurement
    /// </summary>
    int StartFrequency { get; set; }
    /// <summary>
    /// stop frequency of the measurement
    /// </summary>
    int StopFrequency { get; set; }
    /// <summary>
    /// max allowed measuring time in ms
    /// </summary>
    int MeasuringTime { get; set; }
    /// <summary>
    /// Frequency resolution for the sweep.
    /// </summary>
    int OctaveResolution { get; set; }
    /// <summary>
    /// Client age group, which selects the data set used for the result.
    /// </summary>
    Age ClientAge { get; set; }
    /// <summary>
    /// check if the wave data should be saved to the file
    /// </summary>
    bool SaveCurve { get; set; }
    /// <summary>
    /// Starts automatically once ready.
    /// </summary>
    bool AutoStart { get; set; }

    /// <summary>
    /// Absorbance arrays are paired by index with the frequency arrays.
    /// </summary>
    event NewWideBandAbsorbanceMeasurement NewMeasurement;
    /// <summary>
    /// Admittance magnitude and angle arrays for the measurement.
    /// </summary>
    event NewAdmittanceData NewAdmittanceData;
    /// <summary>
    /// Raw time-domain samples.
    /// </summary>
    event NewTimeData NewTimeData;
    /// <summary>
    /// Calibration click together with probe data and tube data.
    /// </summary>
    event NewCalibrationClickData NewCalibrationClickData;
    /// <summary>
    /// Requests that the pump change to the given pressure.
    /// </summary>
    event ReflexPressureLevelDelegate ReflexPressureLevel;
  }

  /// <summary>
  /// Carries the probe click and probe details used for calibration.
  /// </summary>
  public delegate void NewCalibrationClickData( int[] clickData, bool largeDiameter, bool longTube, float tubeDiameter, int probeSN, short hwVersion, short fwVersion );
  public delegate void NewWideBandAbsorbanceMeasurement(double[] frequency, double[] absorbance, double pressure, int measuredClick, int rejectedClick, int pressureDifference);
  public delegate void NewAdmittanceData(double[] magnitude, double[] angle);
  public delegate void NewTimeData(int[] timeData);
}
