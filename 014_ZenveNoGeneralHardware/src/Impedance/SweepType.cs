namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// available sweep types
  /// </summary>
  public enum SweepType : int
  {
    /// <summary>
    /// Equal frequency steps in Hz.
    /// </summary>
    Linear,
    Octave
  }
}
