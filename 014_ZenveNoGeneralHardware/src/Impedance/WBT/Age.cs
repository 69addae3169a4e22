namespace ZenveNo.GeneralHardware.Impedance.WBT
{
  /// <summary>
  /// age group of the client
  /// </summary>
  public enum Age : int
  {
    /// <summary>
    /// Order matters: Child is 0 and Adult is 1.
    /// </summary>
    Child,
    Adult
  }
}
