/*
 * Enumerates the transducer models and kinds that audiometer calibration can select.
 */
namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public enum TransducerType
  {
    /// <summary>
    /// Members take implicit sequential values from Undefined as 0, so inserting a member shifts
    /// every later value. Undefined is also what an unset field of this type holds.
    /// </summary>
    Undefined,
    TDH39,
    HDA200,
    HDA280,
    B71,
    A20,
    EAR3A,
    EAR5A,
    CIR22,
    KossR80,
    Holmco8103,
    DD45,
    BKH10,
    FreeFieldPower,
    FreeFieldLine,
    FreeFieldSpeaker,
    B71Forehead,
    TDH50,
    TDH50ArtificialEar,
    DD45ArtificialEar,
    EAR3AEarSimulator,
    EAR3AHighImpedance,
    EAR3AHighImpedanceEarSimulator,
    B71HighImpedance,
    B71HighImpedanceForehead,
    HDA300,
    B81,
    B81Forehead,
    IP30,
    IP30EarSimulator,
    IP30HighImpedance,
    IP30HighImpedanceEarSimulator,
    Insert,
    Air,
    AirL,
    AirR,
    BoneConduction,
    Conventional,
    ActiveLoudspeaker,
    ActiveShoeOverEar,
    ActiveShoeLift,
    HowlerShoe,
    LoudspeakerFrontLeft,
    LoudspeakerFrontRight,
    LoudspeakerSideLeft,
    LoudspeakerSideRight,
    FreefieldOneSpeaker,
    FreefieldTwoSpeaker,
    FreefieldMultiSpeaker
  }
}
