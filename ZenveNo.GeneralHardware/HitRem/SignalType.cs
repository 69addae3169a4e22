namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// Stimulus of a HitRem measurement.
  /// </summary>
  public enum SignalType
  {
    /// <summary>
    /// None is 0, so an unset stimulus reads as None.
    /// </summary>
    None,
    Speech,
    Sinusoid,
    Sinus,
    Noise,
    NoiseTwoChannelAverage,
    NoiseDRESS,
    Sweep,
    PcLeft,
    PcRight,
    LeftSpeaker,
    RightSpeaker,
    WhiteNoise,
    WhiteNoiseL,
    WhiteNoiseR,
    TestSignalL,
    TestSignalR,
    TestSignalL2,
    TestSignalR2
  }
}
