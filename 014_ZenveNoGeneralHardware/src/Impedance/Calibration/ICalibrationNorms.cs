namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// error ranges used in different calibration values
  /// </summary>
  public enum ErrorRange
  {
    /// <summary>
    /// value to low
    /// </summary>
    ToLow = 1,
    /// <summary>
    /// value correct
    /// </summary>
    InRange = 2, 
    /// <summary>
    /// value to high
    /// </summary>
    ToHigh = 3
  };

  /// <summary>
  /// norm limits of calibration values
  /// </summary>
  public interface ICalibrationNorms
  {
    /// <summary>
    /// Lower and upper norm limits per frequency; a measured value between Min and Max counts as
    /// InRange, otherwise as ToLow or ToHigh.
    /// </summary>
    double GetProbeSpeakerCalibrationNormMin(int frequency);
    double GetProbeSpeakerCalibrationNormMax(int frequency);
    double GetProbeMicrophoneGainNormMin(int frequency);
    double GetProbeMicrophoneGainNormMax(int frequency);
  }
}
