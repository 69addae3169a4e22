namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// Per-channel settings, reached through IAudiometerControl's indexer.
  /// </summary>
  public interface IAudiometerChannel
  {
    IFilter Filter { get; }
    IPulse Pulse { get; }
    IToneSwitch ToneSwitch { get; }
  }
}
