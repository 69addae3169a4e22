namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// Pulsing of a channel. The unit takes Off to On (BurstOff and BurstOn go out swapped, see PulseControl.ToHardwarePulseMode) and Continuous; the PC-timed channel takes NotPulsed to ThalamusPulse.
  /// </summary>
  public enum PulseMode
  {
    Off = 0,
    BurstOff = 1,
    BurstOn = 2,
    On = 3,
    Continuous = 4,
    NotPulsed = 5,
    PulsedStartOff = 6,
    PulsedStartOn = 7,
    ThalamusPulse = 8
  }
}
