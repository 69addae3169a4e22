/*
 * Sets and reads on/off switches identified by ushort values 0 to 2.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum ArmstongSwitch : ushort
  {
    FreeFieldAmplifier = 0,

    VisualReinforcementAudiometry1 = 1,

    VisualReinforcementAudiometry2 = 2
  }

  public interface ISwitchControl
  {
    void SetSwitch(ArmstongSwitch switchValue, bool value);
    bool GetSwitch(ArmstongSwitch switchValue);
  }
}
