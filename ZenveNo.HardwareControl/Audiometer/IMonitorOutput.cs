namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// Has no members, so it serves only as a typed handle.
  /// </summary>
  public interface IMonitorOutput
  {
  }
}
