/*
 * Power source values with Undefined as 0, and an interface reporting the current source with a
 * change event.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum PowerStatus
  {
    Undefined = 0,
    PowerCord = 1,
    Battery = 2,
    Usb = 3
  }

  public interface IPower
  {
    event PowerStatusChangedDelegate PowerStatusChanged;
    PowerStatus PowerStatus { get; }
  }
}
