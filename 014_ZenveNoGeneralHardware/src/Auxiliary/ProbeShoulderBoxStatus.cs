/*
 * Reports probe and shoulder box on/off state, the shoulder box status and the short extension
 * cable state. The shoulder box status can be programmed, and one event carries both on/off flags
 * together.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum ShortExtensionCableStatus : short
  {
    CableOff = 0,
    CableOn = 1
  }

  public interface IProbeShoulderBoxStatus
  {
    bool ProbeStatusOn { get; }
    bool ShoulderBoxStatusOn { get; }
    ShoulderBoxStatus ShoulderBoxStatus { get; }
    void ProgramShoulderBoxStatus(ShoulderBoxStatus status);
    ShortExtensionCableStatus ShortExtensionCableStatus { get; }
    event ProbeShoulderBoxStatusChangedDelegate ProbeShoulderBoxStatusChanged;
  }
}
