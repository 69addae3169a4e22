using ZenveNo.GeneralHardware.Impedance;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// interface for a tympanometry measurement
  /// 
  /// This measurement measures the patientís ear canal volume as a function of the
  /// pressure drop. With it the normal pressure condition in the ear can be tested. 
  /// 
  /// Different measurements can be made with this technology:
  ///   - Standard, normal or standard tympanometry,
  ///   - Reversed tympanometry to obtain a compliance C versus pressure P curve 
  ///     measurement by swiping the pressure range from positive pressure to negative 
  ///     pressure. This tympanometry type also allows to see pressure reglation of the
  ///     ear,
  ///   - Standard Eustachian tube measurement (ETF).
  /// 
  /// Different variables used in a tympanometry measurement:
  ///   - Peak pressure: minimum pressure in the ear where the eardrum is as stretching
  ///     out (stiff as possibe)
  ///   - Equivalent ear volume: the compliance represents the compliance of the middle
  ///     ear system
  ///   - Resonance frequency: the ear canel volume changes with changing pressure in 
  ///     the ear canal
  ///   - Possitive, negative pressure maximum and minimum: end of acoustic reflects 
  ///     threshold for initiating the reflex. Theretical increased by one.
  /// </summary>
  public interface ITympMeasurement : IMeasurement
  {
    /// <summary>
    /// different modi of tympanometry measurment
    /// </summary>
    TympType TympType { get; set; }
    /// <summary>
    /// level of patient probe
    /// </summary>
    double StimulusLevel { get; set; } // previously Level
    /// <summary>
    /// patient probe tone frequency
    /// </summary>
    int ProbeFrequency { get; set; } // previously TympFrequency
    /// <summary>
    /// start pressure: minimum pressure
    /// </summary>
    double StartPressure { get; set; } // previously MinPressure
    /// <summary>
    /// stop pressure: maximum pressure
    /// </summary>
    double StopPressure { get; set; } // previously MaxPressure
    /// <summary>
    /// speed of the shoulder pump, previously SpeedOption
    /// </summary>
    TympPumpSpeed PumpSpeed { get; set; }
    /// <summary>
    /// speed of the pressure pump as a custom value
    /// </summary>
    int PumpSpeedValue { get; set; }
    /// <summary>
    /// increment value between two pressures
    /// </summary>
    double Resolution { get; set; } // previously PressureStepsize
    /// <summary>
    /// Starts the tympanogram automatically once the probe and pump are ready.
    /// </summary>
    bool AutoStart { get; set; }

    /// <summary>
    /// halts the measurement and waits until other stop criterions are reached before
    /// stopping() is called
    /// </summary>
    void Halt();

    /// <summary>
    /// action to take after measurement regarding end pressure
    /// </summary>
    /// <remarks>
    /// replaces old titan titanModificatiomHooks
    /// </remarks>
    PressureValueType AfterMeasurementPressureType { get; set; }

    /// <summary>
    /// pressure value to use if requested by <see cref="AfterMeasurementPressureType"/>
    /// </summary>
    /// <remarks>
    /// optional
    /// replaces old titan titanModificatiomHooks
    /// </remarks>
    double PressureAfterMeasurement { get; set; }

    /// <summary>
    /// configure the 2D display
    /// </summary>
    ITympDisplay DisplayOptions { get; }

    /// <summary>
    /// pump speed to use after measurement
    /// </summary>
    int InitialEndingPumpSpeed { get; set; }

    /// <summary>
    /// Event is raised every time when a new patient probe volume is available
    /// </summary>
    event TympEarVolumeDelegate EarVolumeMeasurement;
    /// <summary>
    /// Event is raised every time when a new result is available
    /// </summary>
    event NewTympMeasurementDelegate NewMeasurement;
    /// <summary>
    /// event is fired when tympanometry result is calculated
    /// </summary>
    event TympResultDelegate TympResult;
    /// <summary>
    /// event which is triggered when new pressure is measured
    /// </summary>
    event TympPressureDelegate PressureMeasurement;

    /// <summary>
    /// pause the measurement
    /// </summary>
    void Pause();
    /// <summary>
    /// resume the measurement
    /// </summary>
    void Resume();

    /// <summary>
    /// control measurement cancellation after reaching peak pressure
    /// </summary>
    bool AutoStopAfterPeak { get; set; }
  }
}
