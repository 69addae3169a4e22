using System;

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The kinds of AUD results a printed element shows, as flags.
    /// </summary>
    [Flags]
    public enum AUDTestType
    {
        None = 0,
        Tone = 1,
        Speech = 2,
        ExendtedHigh = 4,
        ExtendedLow = 8,
        IQSpeech = 16,
        DTST = 32,
        Unmaskd = 64,
        Mc = 128,
        C = 256,
        Ic = 512
    }
}
