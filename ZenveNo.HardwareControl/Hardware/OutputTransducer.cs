namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// Transducer on an output channel. The unit knows them by number (0 to 12, 512 to 530, 768 and 769, 1024 to 1043, see OutputControl); the code names only Off.
  /// </summary>
  public enum OutputTransducer
  {
    Off = 0,

    /// <summary>
    /// The names part 029's signal controller uses: no transducer, and the TDH/insert phones
    /// it falls back to (the code gives them no number of their own).
    /// </summary>
    None = Off,
    TdhInsert
  }
}
