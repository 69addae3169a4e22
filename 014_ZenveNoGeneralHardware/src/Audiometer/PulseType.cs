namespace ZenveNo.GeneralHardware.Audiometer
{
  //////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This enum is used to define the type of Pulse
  /// </summary>
  public enum PulseType
  {
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// tone pulse on off (interruption)
    /// </summary>    
    ToneSwitch,
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// pulsed amplitude modulation (-12dB)
    /// </summary>    
    AmPulse,
    NotPulsed
  }
}
