namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// Microphone on an input channel; 257 is the talk-back microphone.
  /// </summary>
  public enum MicrophoneInput
  {
    /// <summary>
    /// None is 0, which is the default value of an unset field.
    /// </summary>
    None = 0,
    CircumAural = 1,
    FreeField = 2,
    FreeFieldAdult = 3,
    CircumAuralAdult = 4,
    BoneConductor = 5,
    CircumAural49DB = 6,
    CircumAuralExtended = 7,
    InsertSPLNoseEDCondenser = 8,
    InsertSPLDeepCanal = 9,
    InsertSPLPressureCanal = 10,
    InsertSPLNoseCapillary = 11,
    InsertSPLNoseCondenser = 12,
    InsertSLMDeepCanal = 13,
    InsertSLMPressureCanal = 14,
    InsertHLDeepCanal = 15,
    InsertHLPressureCanal = 16,
    LeftPlus30m390 = 17,
    /// <summary>
    /// Values 18 to 31 are unused. The generic inputs start at 32.
    /// </summary>
    Input1 = 32,
    Input2 = 33,
    Input3 = 34,
    Input4 = 35,
    MicrophoneTalkback = 257
  }
}
