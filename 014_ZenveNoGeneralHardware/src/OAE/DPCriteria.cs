namespace ZenveNo.GeneralHardware.OAE
{
  /// <summary>
  /// Informs about the success of the abortion of the measurement wrt defined criteria
  /// </summary>
  [System.Flags]
  public enum DPCriteria
  {
    /// <summary>
    /// Flags; several failed criteria can be combined, and None means none failed.
    /// </summary>
    None = 0x0,
    SignalNoiseRelation = 0x1,
    Reliability = 0x2,
    DpStability = 0x4,
    MinimumLevel = 0x8
  }
}
