namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// How the stimulus level is held: by the output alone, to a specified reference (whose data comes back), by an external reference, or with substitution data.
  /// </summary>
  public enum ReferenceMethod
  {
    Outer = 0,
    Specified = 1,
    External = 2,
    WithSubstitution = 3
  }
}
