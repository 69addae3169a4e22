namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// Warning reported by the unit during a run; 0 means none.
  /// </summary>
  public enum WarningCode
  {
    None = 0,
    TooMuchNoise = 1,
    CurveOutOfLimit = 2
  }
}
