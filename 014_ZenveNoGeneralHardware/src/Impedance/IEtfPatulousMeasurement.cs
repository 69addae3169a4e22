namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// interface for a patulous eustachian tube function measurement
  /// 
  /// This measurement by modulating the air pressure in the ear and measuring the 
  /// resonance frequency makes it possible to observe the eustachian
  /// tube function objectively. This method is used to diagnose:
  ///   - opening function,
  ///   - automatic pressure reglation,
  ///   - eustachian tube dysfunction,
  ///   - continuous opening of the eustachian tube,
  ///   - evaluate the effect of administrating medicine to the patient.
  /// Typical values are:
  ///   -4 min ... 0 Pa
  /// </summary>
  public interface IEtfPatulousMeasurement : IMeasurement
  {
    /// <summary>
    /// Duration of the measurement; the unit is not stated here, while the perforated variant
    /// counts in milliseconds.
    /// </summary>
    int Duration { get; set; }
    /// <summary>
    /// checks if the equipment (probe and pump) are ready for use 
    /// and starts automatically the measurement if so
    /// </summary>
    bool AutoStart { get; set; }

    /// <summary>
    /// Event is raised every time when a new patulous result is available
    /// </summary>
    event NewEtfPatulousMeasurementDelegate NewMeasurement;

    /// <summary>
    /// Raised when the patulous measurement begins, separate from the per-sample NewMeasurement
    /// results of time and compliance.
    /// </summary>
    event EtfPatulousMeasurementStartDelegate EtfPatulousMeasurementStart;
  }
}
