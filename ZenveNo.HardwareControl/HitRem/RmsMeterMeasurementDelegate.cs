namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// RMS levels (dB) of the inputs.
  /// </summary>
  public delegate void RmsMeterMeasurementDelegate(double[] levels);
}
