/*
 * Supplies the lower and upper norm for probe microphone gain.
 */
namespace ZenveNo.GeneralHardware.Auxiliary.Calibration
{
  public interface ICalibrationNorms
  {
    double GetProbeMicrophoneGainNormMin();
    double GetProbeMicrophoneGainNormMax();
  }
}
