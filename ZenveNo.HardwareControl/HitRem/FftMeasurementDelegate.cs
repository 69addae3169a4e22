namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// One spectrum of the input and of the reference (dB per bin).
  /// </summary>
  public delegate void FftMeasurementDelegate(double[] input, double[] reference);
}
