namespace ZenveNo.GeneralHardware.Audiometer
{
  /// <summary>
  /// This enum is used to define the behaviour of channels when tone is on
  /// Present - tone present on selected channel / plus what is not tone
  /// Interrupt - tone on/ off on selected channel
  /// Simultaneous - if channel 1 is on is channel 2 tone and vice versa
  /// Alternating - if channel 1 is on is channel 2 not tone and vice versa
  /// </summary>
  public enum ToneSwitchMode
  {
    /// <summary>
    /// Tone on the selected channel while the non-tone signal keeps playing.
    /// </summary>
    Present,
    Interrupt,
    /// <summary>
    /// Channel 2 carries tone whenever channel 1 is on.
    /// </summary>
    Simultaneous,
    /// <summary>
    /// Channel 2 carries no tone whenever channel 1 is on.
    /// </summary>
    Alternating,
    Continuous,
    WhenStarted
  }
}
