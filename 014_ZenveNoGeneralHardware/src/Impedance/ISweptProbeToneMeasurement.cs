namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// complex form to hold the result of a probetone measurement
  /// </summary>
  public interface ISweptProbeToneMeasurement : IMeasurement
  {
    /// <summary>
    /// Static pressure held during the frequency sweep.
    /// </summary>
    double Pressure { get; set; }
    /// <summary>
    /// start frequency for probe tone measurement
    /// </summary>
    int StartFrequency { get; set; }
    /// <summary>
    /// end or stop frequency for probe tone measurement
    /// </summary>
    int StopFrequency { get; set; }
    /// <summary>
    /// max allowed measuring time in ms
    /// </summary>
    int MeasuringTime { get; set; }
    /// <summary>
    /// Linear steps use LinearResolution and octave steps use OctaveResolution; the other value is
    /// not used by the sweep type chosen.
    /// </summary>
    SweepType SweepType { get; set; }
    /// <summary>
    /// Frequency step for a linear sweep.
    /// </summary>
    int LinearResolution { get; set; }
    /// <summary>
    /// Fraction-of-octave step for an octave sweep.
    /// </summary>
    int OctaveResolution { get; set; }

    /// <summary>
    /// Event is raised every time when a new result is available
    /// </summary>
    event NewSweptProbeToneMeasurementDelegate NewMeasurement;
    /// <summary>
    /// event raised when the algorithm determines the crossover frequency
    /// </summary>
    event SweptProbeToneResultDelegate SweptProbeToneResult;
  }
}
