namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// probe speaker calibration interface
  /// </summary>
  public interface IProbeSpeakerCalibration : IMeasurement
  {
    /// <summary>
    /// Frequency, level and value define one probe speaker calibration point.
    /// </summary>
    int Frequency { get; set; }
    double CalibrationLevel { get; set; }
    double CalibrationValue { get; set; }

    /// <summary>
    /// calculates the gain of the probe microphone
    /// </summary>
    void CalculateGain();

    /// <summary>
    /// Event is raised when the probe microphone gain is available
    /// </summary>
    event ProbeMichrophoneResultDelegate ProbeMichrophoneResult;
    /// <summary>
    /// Event is raised when the probe microphone gain is out of range
    /// </summary>
    event ProbeMichrophoneGainOutOfRangeDelegate ProbeMichrophoneGainOutOfRange;
    /// <summary>
    /// Event is raised when the calibration value changes its range
    /// </summary>
    event CalibrationValueRangeChangedDelegate CalibrationValueRangeChanged;

    /// <summary>
    /// Applies changed Frequency, CalibrationLevel or CalibrationValue to the device.
    /// </summary>
    void UpdateConfiguration();
  }
}
