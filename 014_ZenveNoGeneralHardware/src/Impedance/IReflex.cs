using System;
using ZenveNo.GeneralHardware.Impedance;
using ZenveNo.GeneralHardware.Impedance.WBT;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// presentation types of stimulus
  /// </summary>
  public enum ReflexType
  {
    /// <summary>
    /// stimulus are at the same level
    /// </summary>
    Fixed,
    /// <summary>
    /// software tries to find reflex
    /// the the given level+x*levelIncrement
    /// </summary>
    Auto,
    /// <summary>
    /// stimulus are with increasing level
    /// </summary>
    Growth
  } ;

  /// <summary>
  /// interface for an acoustic reflex measurement
  /// 
  /// This measurement gives information about the funtionality of the stapedial 
  /// reflex made by the stapedius muscle. In order to measure the change in compliance
  /// during a stapedial reflex all aspects of a impedance measurement are valid like 
  /// peak pressure, equivalent ear volume, resonance frequency, possitive and negative
  /// pressure maximum and minimum.
  /// </summary>
  public interface IReflexMeasurement : IMeasurement
  {
    /// <summary>
    /// stimulus type: which type of stimulus is used
    /// </summary>
    ReflexType ReflexType { get; set; }

    /// <summary>
    /// check if the pump would be passive
    /// true = set pressure pump to reflex pressure before measuring
    /// </summary>
    bool SetPressureBeforeMeasuring { get; set; }

    /// <summary>
    /// test pressure, target value of the pump
    /// </summary>
    double TestPressure { get; set; }

    /// <summary>
    /// optional, overrides frequency of patient probe tone
    /// </summary>
    int TympFrequency { get; set; }

    /// <summary>
    /// optional: needed for specifing the level tracking method,
    /// overrides level of patient probe (can be quite loud, 70dBSPL)
    /// /// </summary>
    double TympLevel { get; set; }

    /// <summary>
    /// stimulus type: PureTone, NarrowBand,...
    /// </summary>
    ReflexStimulusType StimulusType { get; set; }

    /// <summary>
    /// frequency in Hz for pure tone or the center frequency of a
    /// bandwitdh stimulus (NarrowBand, LowPass, HighPass,...
    /// </summary>
    int StimulusFrequency { get; set; }

    /// <summary>
    /// stimulus source: Ipsi, ContraBox (old) or ContraMainboard (new)
    /// </summary>
    OutputType OutputType { get; set; }

    /// <summary>
    /// increment factor between to stimulus: 1 dB HL, 3 dB HL, 5 dB HL
    /// </summary>
    double LevelIncrement { get; set; }

    /// <summary>
    /// stimulus start level
    /// </summary>
    double StartLevel { get; set; }

    /// <summary>
    /// don't generate a higher stimulus than this level
    /// </summary>
    double MaxLevel { get; set; }

    /// <summary>
    /// autostart when probe is inside a ear
    /// </summary>
    bool AutoStart { get; set; }

    /// <summary>
    /// stop automatically when max level was reached
    /// </summary>
    bool AutoStop { get; set; }

    /// <summary>
    /// Sensitivity of the software based reflex detection algorithm.
    /// </summary>
    AutoReflexSensitivity Sensitivity { get; set; }

    /// <summary>
    /// spacial value for sensitivity method autoCustom
    /// </summary>
    int SensitivityValue { get; set; }

    /// <summary>
    /// time of stimulus presentation in milli seconds
    /// </summary>
    int OnTime { get; set; }

    /// <summary>
    /// duration between two stimuli in milli seconds
    /// </summary>
    int OffTime { get; set; }

    /// <summary>
    /// use drift compensation?
    /// </summary>
    bool DriftCompensation { get; set; }
    
    /// <summary>
    /// use pressure compensation?
    /// </summary>
    bool PressureCompensation { get; set; }
    
    /// <summary>
    /// use AGC? Disable only for old probe types!
    /// </summary>
    bool AutomaticGainControl { get; set; }

    /// <summary>
    /// Use alternated window for integration in reflex detction
    /// </summary>
    bool UseIntegrationInReflexdetection { get; set; }

    /// <summary>
    /// Enable pump between reflexes to enable repressurization
    /// of the ear at negative ear pressures
    /// </summary>
    bool PumpActiveBetweenreflexes { get; set; }

    /// <summary>
    /// smoothing used in reflex algorithm
    /// </summary>
    int SmoothingIndex { get; set; }

    /// <summary>
    /// diplay settings
    /// </summary>
    IMultiReflexDisplay DisplayOptions { get; }

    /// <summary>
    /// halts the measurement and waits until other stop criterions are reached before
    /// stopping() is called fires the HaltReflex event and delegates it to the base
    /// measurement if exsists.
    /// </summary>
    void Halt();

    /// <summary>
    /// Event is raised every time when a new result is available
    /// </summary>
    event NewReflexMeasurementDelegate NewMeasurement;
    /// <summary>
    /// fires at the end of a sub reflex
    /// bool -> reflex detected
    /// mean -> mean of area over time
    /// sd -> standard deviation of area over time
    /// </summary>
    event EndOfSubReflexDelegate EndOfSubReflex;
    /// <summary>
    /// is fired when a reflex was detected
    /// </summary>
    event ReflexStartDelegate ReflexStart;
    /// <summary>
    /// event which could trigger an event in pressure pump
    /// to change the pressure pump to this pressure
    /// </summary>
    event ReflexPressureLevelDelegate ReflexPressureLevel;
    /// <summary>
    /// int frequency | double complianceValue | double phase | double resistance
    /// </summary>
    event Action<int, double, double, double> CompliancePhaseMeasured;
    /// <summary>
    /// event which is fired when the actual pressure is measured
    /// </summary>
    event Action<double> ActualPressureMeasured;
  }
}
