namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// possible pump speed: "verySlow", "slow", "medium", "high", "auto", "custom"
  /// </summary>
  public enum TympPumpSpeed : int
  {
    /// <summary>
    /// very slow pump speed
    /// </summary>
    VerySlow = 0x10,
    /// <summary>
    /// slow pump speed
    /// </summary>
    Slow = 0x0,
    /// <summary>
    /// medium pump speed
    /// </summary>
    Medium = 0x1,
    /// <summary>
    /// high pump speed
    /// </summary>
    High = 0x2,
    /// <summary>
    /// drive automatically
    /// </summary>
    Auto = 0x4,
    /// <summary>
    /// auto fast
    /// </summary>
    AutoFast = -600,
    /// <summary>
    /// use a pump speed you want
    /// </summary>
    Custom = -1
  };
}
