/*
 * None is -1, so Tone is 0 and Click is 1.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum ProbeStatusType
  {
    None = -1,
    Tone,
    Click
  }
}
