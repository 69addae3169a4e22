namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// What a HitRem measurement reads: a microphone or probe, pre-recorded probe data, or a loop from a generator.
  /// </summary>
  public enum InputTransducer
  {
    Microphone,
    Mic,
    LP,
    RieG,
    RieF,
    RieR,
    LeoG,
    MicObliqueLPB,
    MicObliqueSide,
    PDataOnSPL,
    PDataOnMSR,
    PDataOnSPR,
    PDataOnMSL,
    MicAdjustmentLowFrequency,
    MicAdjustmentMediumFrequency,
    MicAdjustmentHighFrequency,
    TransientMic,
    ER10C_reference_microphone,
    Ear_simulator,
    SPL2cc,
    Generator1,
    Generator2,
    GeneratorBoth
  }
}
