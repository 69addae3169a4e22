using System;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// interface for a manual tympanometry measurement including new display options
  /// </summary>
  public interface IManualTympMeasurement : IMeasurement
  {
    /// <summary>
    /// level of patient probe
    /// </summary>
    double StimulusLevel { get; set; } // previously Level
    /// <summary>
    /// patient probe tone frequency
    /// </summary>
    int ProbeFrequency { get; set; } // previously TympFrequency
    /// <summary>
    /// minimum pressure that could be reached
    /// </summary>
    double MinPressure { get; set; } 
    /// <summary>
    /// maximum pressure that could be reached
    /// </summary>
    double MaxPressure { get; set; }
    /// <summary>
    /// the starting pressure for the measurement
    /// </summary>
    double DesiredPressure { get; set; } 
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
    /// Starts the measurement automatically once the equipment reports ready.
    /// </summary>
    bool AutoStart { get; set; }

    /// <summary>
    /// Chooses what the pump does with the pressure after the measurement: absolute, relative or
    /// halt.
    /// </summary>
    PressureValueType AfterMeasurementPressureType { get; set; }

    /// <summary>
    /// halts the measurement and waits until other stop criterions are reached before
    /// stopping() is called
    /// </summary>
    void Halt();

    /// <summary>
    /// Event is raised every time when a new result is available
    /// </summary>
    event NewTympMeasurementDelegate NewMeasurement;
    /// <summary>
    /// event which is triggered when new pressure is measured
    /// </summary>
    event TympPressureDelegate PressureMeasurement;
    /// <summary>
    /// event which is triggered when peak pressure is reached
    /// </summary>
    event Action<double> PeakPressureResult;
    /// <summary>
    /// event is fired when tympanometry result is calculated
    /// </summary>
    event TympResultDelegate TympResult;
  }
}
