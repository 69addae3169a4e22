namespace ZenveNo.HardwareControl
{
  /// <summary>
  /// The unit's calibrator offset, sent at once on each set.
  /// </summary>
  public interface ICalrodorControl
  {
    short CalrodorOffset { set; }
  }
}
