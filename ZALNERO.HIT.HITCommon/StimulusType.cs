using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The stimulus a test plays.
    /// </summary>
    public enum StimulusType
    {
        /// <summary>
        /// None is 0, so a default-initialised field or array element of this type reads as None.
        /// </summary>
        None,
        SimpleBeep,
        Complex,
        Uhm,
        Huh,
        Male,
        Female,
        Transition,
        FrenchFemale,
        Hint,
        EN,
        DA,
        DE,
        ES,
        FR,
        GB,
        NO,
        SE,
        US,
        AU,
        JP,
        ZH,
        MX,
        Lower,
        Raise,
        UserDefinedSound,
        Ics,
        Undefined,
        Scan_Stim_Noise,
        Cont_Stim_Noise
    }
}
