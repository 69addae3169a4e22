using System;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// interface for a eustachian tube function measurement with a perforated tympanic
  /// membrane
  /// 
  /// This measurement uses the existing ear pressure for measuring tube function. It 
  /// measures the natural pressure change, the equilibration.
  /// </summary>
  public interface IEtfPerforatedMeasurement : IMeasurement
  {
    /// <summary>
    /// Pressure the pump drives to before the natural equilibration is observed; the perforated
    /// measurement reports time and pressure, not compliance.
    /// </summary>
    double StartPressure { get; set; }
    /// <summary>
    /// duration of the measurement in milli seconds
    /// </summary>
    int Duration { get; set; }
    /// <summary>
    /// start measurement automatically
    /// </summary>
    bool AutoStart { get; set; }
    /// <summary>
    /// scale timeaxis with the actual pumping?
    /// </summary>
    bool TimeScaleWithPumping { get; set; }
    /// <summary>
    /// ending pump speed
    /// </summary>
    int InitialEndingPumpSpeed { get; set; }

    /// <summary>
    /// pause the measurement
    /// </summary>
    void Pause();
    /// <summary>
    /// resume the measurement
    /// </summary>
    void Resume();

    /// <summary>
    /// Event is raised every time when a new result is available
    /// </summary>
    event NewEtfPerforatedMeasurementDelegate NewMeasurement;
    /// <summary>
    /// event raised when eustatic tube is open
    /// </summary>
    event EustaticTubeOpenDelegate EustaticTubeOpen;
    /// <summary>
    /// event raised when eustatic tube is clossed
    /// </summary>
    event EustaticTubeClosedDelegate EustaticTubeClosed;
    /// <summary>
    /// event fired when pumping to initial pressure is done and does not use PC controll anymore
    /// elapsed time and compliance
    /// </summary>
    event Action<int, double> InitalEndingPumpEvent;
  }
}
