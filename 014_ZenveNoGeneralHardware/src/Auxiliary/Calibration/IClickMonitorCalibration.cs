/*
 * Selects a reference-tone or click signal next to CalculateGain and Gain. Events report a
 * microphone gain result or an out-of-range limit.
 */
namespace ZenveNo.GeneralHardware.Auxiliary.Calibration
{
  public interface IClickMonitorCalibration: IMeasurement
  {
    SignalType Signal { get; set; }
    double CalibrationValue { get; set; }
    double CalibrationLevel { get; }
    void CalculateGain();
    double Gain { get; }

    event MichrophoneResultDelegate ProbeMichrophoneResult;
    event MichrophoneRangeDelegate ProbeMichrophoneGainOutOfRange;
  }
}
