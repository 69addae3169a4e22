/*
 * The two calibration signals: ReferenceTone as 0 and Click as 1.
 */
namespace ZenveNo.GeneralHardware.Auxiliary.Calibration
{
  public enum SignalType
  {
    ReferenceTone,

    Click
  }
}
