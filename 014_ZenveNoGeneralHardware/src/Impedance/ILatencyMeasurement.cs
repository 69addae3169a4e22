using System;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// interface for a reflex latency measurement including new display options
  /// </summary>
  public interface ILatencyMeasurement : IMeasurement
  {
    /// <summary>
    /// true = set pressure pump to test pressure before measuring
    /// </summary>
    bool SetPressureBeforeMeasuring { get; set; }
    /// <summary>
    /// test pressure
    /// </summary>
    double TestPressure { get; set; }
    /// <summary>
    /// optinal! overrides frequency of patient probe tone
    /// </summary>
    int TympFrequency { get; set; }
    /// <summary>
    /// stimulus type: pure tone, narrow band 1/3oct, low-high pass
    /// </summary>
    ReflexStimulusType StimulusType { get; set; }
    /// <summary>
    /// type: stimulus frequecy
    /// </summary>
    int StimulusFrequency { get; set; }
    /// <summary>
    /// use pressure compensation while measuring
    /// </summary>
    bool PressureCompensation { get; set; }
    /// <summary>
    /// ipsi, contra box (old), contra mainboard (new)
    /// </summary>
    OutputType OutputType { get; set; }
    /// <summary>
    /// search for the level in advance to the measurement?
    /// </summary>
    bool AutomaticLevelSearch { get; set; }
    /// <summary>
    /// stimulus start level for level search
    /// </summary>
    double StartSearchLevel { get; set; }
    /// <summary>
    /// don't search over this level
    /// </summary>
    double MaxSearchLevel { get; set; }
    /// <summary>
    /// show warning when level search reached this level
    /// </summary>
    double SearchWarningLevel { get; set; }
    /// <summary>
    /// reflex stimulus stimulus level 
    /// </summary>
    double Level { get; set; }
    /// <summary>
    /// autostart when probe is inside a ear
    /// </summary>
    bool AutoStart { get; set; }
    /// <summary>
    /// duration of the measurement
    /// </summary>
    int Duration { get; set; }
    /// <summary>
    /// diplay settings
    /// </summary>
    IReflexDisplay DisplayOptions { get; }
    /// <summary>
    /// AGC
    /// </summary>
    bool AutomaticGainControl { get; set; }
    /// <summary>
    /// number of reflex latency measurements
    /// </summary>
    int MeasurementCount { get; set; }
    /// <summary>
    /// ms inbetween measurements
    /// </summary>
    int MeasurementPause { get; set; }
    /// <summary>
    /// DC
    /// </summary>
    bool DriftCompensation { get; set; }

    /// <summary>
    /// Event is raised every time when a new reflux result is available
    /// </summary>
    event NewReflexMeasurementDelegate NewReflexMeasurement;
    /// <summary>
    /// Event is raised every time when a new latency result is available
    /// </summary>
    event NewLatencyMeasurementDelegate NewMeasurement;
    /// <summary>
    /// event which is fired when reflex was detected
    /// </summary>
    event ReflexStartDelegate ReflexStart;
    /// <summary>
    /// event which is fired when the actual pressure is measured
    /// </summary>
    event Action<double> ActualPressureMeasured;

    /// <summary>
    /// Event raised whenever during a measurement a new Compliance data is available.
    /// </summary>
    event Action<double> NewMeasurementCompliance;
  }
}
