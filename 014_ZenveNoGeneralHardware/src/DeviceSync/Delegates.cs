/*
 * Parameterless callback for data transfer notifications.
 */
namespace ZenveNo.GeneralHardware.DeviceSync
{
  public delegate void DataTransferDelegate();
}
