/*
 * Undefined is -1, so Disconnected is 0, Imp is 1 and Abr is 2, stored as short.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum ShoulderBoxStatus : short
  {
    Undefined = -1,
    Disconnected,
    Imp,
    Abr
  }
}
