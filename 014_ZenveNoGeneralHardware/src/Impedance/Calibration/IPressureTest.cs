using System;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// interface of a pressure test function - this functions to test if pressure can be
  /// made
  /// </summary>
  public interface IPressureTest : IMeasurement
  {
    /// <summary>
    /// pump speed
    /// </summary>
    TympPumpSpeed PumpSpeed { get; set; }
    /// <summary>
    /// which presssure do we need?
    /// </summary>
    double DesiredPressure { get; set; }
    /// <summary>
    /// measured pressure of ear
    /// </summary>
    new event Action<double> NewMeasurement;
    /// <summary>
    /// Last pressure read from the device, as an integer.
    /// </summary>
    int CurrentPressure { get; }
    /// <summary>
    /// Adds the expansion chamber to the pressure path.
    /// </summary>
    bool UseExpansionChamber { get; set; }
    /// <summary>
    /// Vents the system back to ambient pressure.
    /// </summary>
    void Ventilate();
  }
}
