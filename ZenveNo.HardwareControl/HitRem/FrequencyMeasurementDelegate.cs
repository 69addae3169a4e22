namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// One result at a frequency (Hz): input and output level (dB).
  /// </summary>
  public delegate void FrequencyMeasurementDelegate(int frequency, double inputLevel, double outputLevel);
}
