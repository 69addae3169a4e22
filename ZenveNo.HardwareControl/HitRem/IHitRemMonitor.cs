namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// Listening to an input on an output at a level (dB).
  /// </summary>
  public interface IHitRemMonitor
  {
    int InputIndex { get; set; }
    int MonitorInputIndex { get; set; }
    int MonitorOutputIndex { get; set; }
    bool Active { get; set; }
    double Level { get; set; }
  }
}
