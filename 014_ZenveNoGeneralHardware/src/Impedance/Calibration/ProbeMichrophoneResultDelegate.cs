namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Reports the probe microphone gain as a float.
  /// </summary>
  public delegate void ProbeMichrophoneResultDelegate(float gain); 

  /// <summary>
  /// Both range delegates carry an ErrorRange and the limit that applies.
  /// </summary>
  public delegate void ProbeMichrophoneGainOutOfRangeDelegate(ErrorRange errorRange, double limit);

  public delegate void CalibrationValueRangeChangedDelegate(ErrorRange errorRange, double limit);
}
