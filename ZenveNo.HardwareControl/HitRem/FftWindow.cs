namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// Window applied before the FFT.
  /// </summary>
  public enum FftWindow
  {
    Rectangular = 0,
    Hanning = 1
  }
}
