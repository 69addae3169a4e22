/*
 * Names the monitor and talk-forward sound devices, with an event when either one changes.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface ISoundDeviceSetup
  {
    string MonitorDevice { get; set; }
    string TalkForwardDevice { get; set; }
    event DeviceChangedDelegate MonitorDeviceChanged;
    event DeviceChangedDelegate TalkForwardDeviceChanged;
  }
}
