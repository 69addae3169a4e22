/*
 * The negative values are the not-connected, unsupported and undefined states; no member is 0.
 */
namespace ZenveNo.GeneralHardware.Common.Calibration
{
  public enum CableType : short
  {
    NotConnected    = (-3),
    Unsupported     = (-2),
    Undefined       = (-1),
    Contra          = 1,
    Headset         = 2,
  }
}
