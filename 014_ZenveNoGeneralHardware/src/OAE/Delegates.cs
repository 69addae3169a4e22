using System;
using ZenveNo.GeneralHardware.OAE;

namespace ZenveNo.GeneralHardware.OAE
{
  /// <summary>
  /// Is raised whenever new data is availabel
  /// </summary>
  /// <param name="x">First point in spectrum</param>
  /// <param name="y"></param>
  /// <param name="avgNoise"></param>
  /// <param name="dpFrequency"></param>
  /// <param name="dpLevel">LeveL in dB fro OAE measurement system</param>
  /// <param name="level1">Level in dB fro OAE measurement system</param>
  /// <param name="level2">Level in dB fro OAE measurement system</param>
  /// <param name="f1">Frequency1</param>
  /// <param name="f2">Frequency2</param>
  /// <param name="dpFound">Informs if dp is above average noise floor</param>
  /// <param name="resNoise">resNoise is true if the noise value was measured some time before, otherwise the current value is used to calculate the noise!</param>
  /// <param name="stableSignal">Amplitude is stabilized if this value is true</param>
  /// <param name="timeElapsed">Informs if measurement is stopped by reaching maximal allowed time</param>
  /// <param name="snRelation">SN relation in dB</param>
  /// <param name="frequencyGuid">Stimulus</param>
  /// <param name="rejectCount">Information wrt number of rejected FFTs</param>
  /// <param name="acceptCount">Information wrt number of accepted FFTs</param>
  /// <param name="calibrating">Informs if the calibration is running (OAE data is ignored)</param>
  /// <param name="presentNoise">Shows the signal noise level at the dp frequency</param>
  /// <param name="rejected">Same as rejected</param>
  /// <param name="simpleViewProgressIndicator">Indicate progess of measurement by a value between 0 ... 1 </param>
  /// <param name="failedCriteria">Informs about the success of the abortion of the measurement wrt defined criteria</param>
  /// <param name="pressure">Pressure level in number of hardware units</param>
  public delegate void DataReadyDelegate(double[] x, double[] y, double avgNoise, double dpFrequency, double dpLevel, double level1, double level2, double f1, double f2, bool dpFound, bool resNoise, bool stableSignal, bool timeElapsed, int snRelation, String frequencyGuid, int rejectCount, int acceptCount, bool calibrating, double presentNoise, bool rejected, double simpleViewProgressIndicator, DPCriteria failedCriteria, int pressure, double standardDeviation);
}
