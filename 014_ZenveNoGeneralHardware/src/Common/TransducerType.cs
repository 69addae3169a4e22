/*
 * Transducer models for the common namespace, separate from the Audiometer calibration enum: B71
 * is 7 here but 4 there.
 */
namespace ZenveNo.GeneralHardware.Common
{
  public enum TransducerType
  {
    Undefined = 0,
    TDH39,
    HDA200,
    HDA280,
    EAR3A,
    EAR5A,
    CIR22,
    B71,
    KH10,
    KossR80,
    FreeFieldPower,
    FreeFieldLine,
    FreeFieldSpeaker,
    BeraPhone,
    CIR55,
    IowProbe,
    EARABR,
    EarCupSanibel,
    DD45,
    HDA300,
    B81,
    IP30,
  }
}
