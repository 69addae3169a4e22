namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// An activity that only listens (a monitor); it is never refused and never becomes the
  /// running measurement.
  /// </summary>
  public interface IMonitorActivity
  {
  }
}
