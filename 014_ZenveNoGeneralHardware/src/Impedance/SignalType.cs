namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// stimulus types supported
  /// </summary>
  public enum SignalType
  {
    /// <summary>
    /// Undefined
    /// </summary>
    Undefined = -1,
    /// <summary>
    /// PureTone
    /// </summary>
    PureTone = 0,
    /// <summary>
    /// NarrowBand
    /// </summary>
    NarrowBand = 1,
    /// <summary>
    /// LowPass
    /// </summary>
    LowPass = 2,
    /// <summary>
    /// HighPass
    /// </summary>
    HighPass = 4,
    /// <summary>
    /// BroadBand
    /// </summary>
    BroadBand = 8,
    /// <summary>
    /// A combined value, 16, kept outside the single-type bits 1, 2, 4 and 8; it has no counterpart
    /// in ReflexStimulusType.
    /// </summary>
    BroadBandLowPassHighPass = 16
  }
}
