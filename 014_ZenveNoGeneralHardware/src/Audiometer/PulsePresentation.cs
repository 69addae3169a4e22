namespace ZenveNo.GeneralHardware.Audiometer
{
  //////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This enum is used to define the Speed of the presentation
  /// Single 0.7 Sec / F
  /// Multi 1.1 Sec / F
  /// MultiRandom 1.3 Sec / F
  /// </summary>
  public enum PulsePresentation
  {
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// reserved for black dot handling
    /// </summary>    
    Off,
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Single presentation of a tone
    /// </summary>    
    Single,
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Multip presentation of a tone per frequency
    /// </summary>    
    Multi,
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Multip presentation of a tone per frequency in random sequence
    /// </summary>    
    MultiRandom
  }
}
