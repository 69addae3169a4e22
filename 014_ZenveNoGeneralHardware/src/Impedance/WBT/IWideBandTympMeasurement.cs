using System;
using ZenveNo.GeneralHardware.Impedance;

namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// interface to the wideband tympanometry measurement (double probe tone measurement)
  /// </summary>
  public interface IWideBandTympMeasurement : IMeasurement
  {
    /// <summary>
    /// double probe tone frequencies of the measurement
    /// </summary>
    WideBandTympFrequency TympFrequency { get; set; }

    /// <summary>
    /// speed of the shoulder pump, previously SpeedOption
    /// </summary>
    TympPumpSpeed PumpSpeed { get; set; }

    /// <summary>
    /// start pressure: minimum pressure
    /// </summary>
    double StartPressure { get; set; } // previously MinPressure
    /// <summary>
    /// stop pressure: maximum pressure
    /// </summary>
    double StopPressure { get; set; } // previously MaxPressure
    /// <summary>
    /// age of the user of the Titan, used to adopt the 3d Array
    /// </summary>
    Age ClientAge { get; set; }
    /// <summary>
    /// level of patient probe 
    /// </summary>
    double StimulusLevel { get; set; } // previously Level
    /// <summary>
    /// Decides whether PostMeasurementPressure is treated as absolute or relative.
    /// </summary>
    PostMeasurementPressureMode PostMeasurementpressureMode { get; set; }
    /// <summary>
    /// Pressure to set after the measurement.
    /// </summary>
    double PostMeasurementPressure { get; set; }
    /// <summary>
    /// Frequency resolution; the values are firmware codes.
    /// </summary>
    OctaveResolution OctaveResolution { get; set; }
    /// <summary>
    /// Chooses what is shown above the graph.
    /// </summary>
    WbtViewingOption ViewingOption { get; set; }
    /// <summary>
    /// Pressure and compliance limits of the normative box.
    /// </summary>
    double MinPressureNormBox { get; set; }
    double MaxPressureNormBox { get; set; }
    double MinComplianceNormBox { get; set; }
    double MaxComplianceNormBox { get; set; }
    /// <summary>
    /// Also saves the wave data to file.
    /// </summary>
    bool SaveCurve { get; set; }
    bool AutoStart { get; set; }

    /// <summary>
    /// One result per pressure step.
    /// </summary>
    event NewWideBandTympMeasurementDelegate NewMeasurement;
    event TympEarVolumeDelegate EarVolume;
    /// <summary>
    /// Tells listeners to discard previously received data.
    /// </summary>
    event ClearWideBandTympData ClearData;
    event WideBandTymp3DtValueDelegate NewTympValues;
    event WideBandTympanometryDataDelegate NewWBTDataValues;
    /// <summary>
    /// Raw click with the pressure it was recorded at.
    /// </summary>
    event WideBandTympanometryRawClickDelegate NewRawClick;
    event NewCalibrationClickData NewCalibrationClickData;
  }

  public delegate void ClearWideBandTympData();
  public delegate void NewWideBandTympMeasurementDelegate(WideBandTympSinglePressure data);
  public delegate void WideBandTymp3DtValueDelegate(WideBandTymp3DtValues data);
  public delegate void WideBandTympanometryDataDelegate(int resonanceFrequency, double earVolume, int absorbancePeakPressure);
  public delegate void WideBandTympanometryRawClickDelegate(int[] click, int pressure); 
}
