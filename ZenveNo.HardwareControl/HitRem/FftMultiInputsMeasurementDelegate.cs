namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// One spectrum per input (dB per bin).
  /// </summary>
  public delegate void FftMultiInputsMeasurementDelegate(double[][] levels);
}
