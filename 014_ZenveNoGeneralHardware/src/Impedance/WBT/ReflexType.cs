namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// detection type
  /// </summary>
  public enum ReflexType
  {
    /// <summary>
    /// fixed
    /// </summary>
    Fixed,
    /// <summary>
    /// growing
    /// </summary>
    Growth
  }
}
