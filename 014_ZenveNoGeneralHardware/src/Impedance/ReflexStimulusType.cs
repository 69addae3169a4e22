namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// stumulus type of a reflex stimulus
  /// </summary>
  /// <remarks>
  /// This enum has an relation to  enum ReflexStimulusType
  /// </remarks>
  public enum ReflexStimulusType
  {
    /// <summary>
    /// pure tone
    /// </summary>
    PureTone = 0x0,
    /// <summary>
    /// 1/3 oct or 1/6 oct
    /// </summary>
    NarrowBand = 0x1,
    /// <summary>
    /// lowpass
    /// </summary>
    LowPass = 0x2,
    /// <summary>
    /// highpass
    /// </summary>
    HighPass = 0x4,
    /// <summary>
    /// bandpass as additional
    /// </summary>
    BroadBand = 0x8
  }
}
