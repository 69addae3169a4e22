namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// interface to the wideband reflex measurement  
  /// </summary>
  public interface IWideBandReflexMeasurement : IMeasurement
  {
    /// <summary>
    /// Fixed uses one level, and Growth steps from StartLevel by LevelStep up to MaxLevel; this
    /// enum has no Auto value.
    /// </summary>
    ReflexType ReflexType { get; set; }
    /// <summary>
    /// defines the type of stimulus to use
    /// </summary>
    SignalType SignalType { get; set; }
    /// <summary>
    /// choose between manual or automatic level started
    /// </summary>
    StartStopMode StartMode { get; set; }
    /// <summary>
    /// choose between manual or automatic level stop
    /// </summary>
    StartStopMode StopMode { get; set; }
    /// <summary>
    /// choose between normal 80dB or extended range to 110 db stimulus level
    /// </summary>
    bool Extendedrange { get; set; }
    /// <summary>
    /// ipsi, contra box (old), contra mainboard (new)
    /// </summary>
    OutputType Output { get; set; }
    /// <summary>
    /// stimulus frequency of the reflex stimulus
    /// </summary>
    int StimulusFrequency { get; set; }
    /// <summary>
    /// the pressure for the reflex measurement
    /// </summary>
    double Pressure { get; set; }
    /// <summary>
    /// start level of the reflex stimulus
    /// </summary>
    int StartLevel { get; set; }
    /// <summary>
    /// maximum stimulus level 
    /// </summary>
    int MaxLevel { get; set; }
    /// <summary>
    /// step size of a new step between two stimulus presentations
    /// </summary>
    int LevelStep { get; set; }
    /// <summary>
    /// Client age group used for evaluation.
    /// </summary>
    Age ClientAge { get; set; }
    /// <summary>
    /// Starts automatically when ready.
    /// </summary>
    bool AutoStart { get; set; }

    /// <summary>
    /// Result per stimulus level, with absorbance indexed like frequencies.
    /// </summary>
    event NewWideBandReflexMeasurement NewMeasurement;
    /// <summary>
    /// Min and max signal strength per frequency for one presentation.
    /// </summary>
    event NewWideBandRefelxSignal NewMeasuredSignal;
    /// <summary>
    /// Raised when a reflex is detected, with its level and pressure.
    /// </summary>
    event ReflexStartDelegate NewReflexStart;
    /// <summary>
    /// Reports whether the sub reflex was detected, with the mean and standard deviation of its
    /// area.
    /// </summary>
    event EndOfSubReflexDelegate EndOfSubReflex;
  }

  /// <summary>
  /// new measurement result of a wideband reflex measurement
  /// </summary>
  /// <param name="frequencies">frequencies of the measurement</param>
  /// <param name="absorbanceData">absorbance</param>
  /// <param name="startTime">start of reflex</param>
  /// <param name="endTime">end of reflex</param>
  /// <param name="reflexData">reflex data</param>
  /// <param name="stimulusLevel">stimulus level</param>
  public delegate void NewWideBandReflexMeasurement(double[] frequencies, double[] absorbanceData, int startTime, int endTime, double[] reflexData, int stimulusLevel);
  /// <summary>
  /// new measurement result of a wideband reflex measurement
  /// </summary>
  /// <param name="startTime">start of reflex</param>
  /// <param name="endtime">end of reflex</param>
  /// <param name="minimumSignalStrength">signal strength of frequencies -> min</param>
  /// <param name="maximumSignalStrength">signal strength of frequencies -> max</param>
  /// <param name="stimulusLevel">stimulus level</param>
  public delegate void NewWideBandRefelxSignal(int startTime, int endtime, double[] minimumSignalStrength, double[] maximumSignalStrength, int stimulusLevel);
}
