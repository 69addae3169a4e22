/*
 * Output transducers for the common namespace, as an enum separate from the Audiometer one. Values
 * are implicit from Off as 0, so inserting a member shifts all later ones. Same-named members
 * differ in value across the two enums: Headset1Left is 22 here but 1 in the Audiometer enum.
 */
namespace ZenveNo.GeneralHardware.Common
{
  public enum OutputTransducer
  {
    Off = 0,

    TestboxSpeaker,
    TestboxSpeakerExternal,

    InsituLeft,
    InsituRight,

    FreeFieldLine1,
    FreeFieldLine2,
    FreeFieldPower1,
    FreeFieldPower2,

    SpLine1,
    SpLine2,
    SpLine3,
    SpLine4,

    SpPower1,
    SpPower2,
    SpPower3,
    SpPower4,

    DirectionalSpeakerLeft,
    DirectionalSpeakerRight,

    ProbeCh2,
    ProbeIpsi,
    ContraPhone,

    Headset1Left,
    Headset1Right,
    Headset2Left,
    Headset2Right,
    Headset3Left,
    Headset3Right,

    Bone,

    InsertMasking,

    FreeFieldLeft,
    FreeFieldRight,

    AuxSpeaker1,
    AuxSpeaker2,
    AuxSpeaker3,
    AuxSpeaker4,

    ContraPhoneProbeBox,
  }
}
