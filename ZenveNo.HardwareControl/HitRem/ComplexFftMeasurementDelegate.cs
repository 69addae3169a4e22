namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// Input and reference power and the transfer between them, per bin.
  /// </summary>
  public delegate void ComplexFftMeasurementDelegate(double[] input, double[] reference, double[] transfer);
}
