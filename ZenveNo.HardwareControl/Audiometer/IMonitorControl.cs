namespace ZenveNo.HardwareControl.Audiometer
{
  public interface IMonitorControl
  {
    bool On { get; set; }
    double Level { get; set; }
    /// <summary>
    /// A per-channel flag, kept apart from the monitor-wide On flag.
    /// </summary>
    bool this[int channel] { get; set; }
    event LevelChangedDelegate LevelChanged;
  }
}
