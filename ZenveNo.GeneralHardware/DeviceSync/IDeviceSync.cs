namespace ZenveNo.GeneralHardware.DeviceSync
{
  /// <summary>
  /// No members are declared, so implementing it requires nothing.
  /// </summary>
  public interface IDeviceSync
  {
  }
}
