namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// Frequency step of a sweep.
  /// </summary>
  public enum SweepResolution
  {
    Octave = 0,
    ThirdOctave = 1
  }
}
