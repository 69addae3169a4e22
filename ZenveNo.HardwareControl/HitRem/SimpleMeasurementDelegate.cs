namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// One result of two levels (dB), e.g. input and output.
  /// </summary>
  public delegate void SimpleMeasurementDelegate(double first, double second);
}
