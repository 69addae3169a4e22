namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// Listening to the measured signal at a level (dB).
  /// </summary>
  public interface IMonitor
  {
    bool Active { get; set; }
    double Level { get; set; }
  }
}
