using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The standard a protocol follows; CustomSetup is a protocol the user builds.
    /// </summary>
    public enum ProtocolType
    {
        /// <summary>
        /// Members take the ordinals 0 upward in this order. Inserting or moving a member renumbers
        /// every later one wherever a value is kept as a number.
        /// </summary>
        Manual,
        None,
        holtersystem,
        highresolutionecg,
        cardiovarprofile,
        smartbp,
        InvalidProtocol,
        CustomSetup,
        ANSI1993,
        ANSI2003,
        IEC60118_7_1983,
        IEC60118_7_2005,
        CEPTNT,
        JPNNTT,
        TELUSWless,
        FCCSAT,
        AES6_2008,
        ANSI_S3_22_1996,
        EN60118_7_ED2,
        EN60118_7_NOISE_MEASUREMENT,
        AU_aNoise,
        CE_ISO389_7_2006_8,
        CE_ISO389_7_1989_8,
        RU_GOST_12090_90_8,
        HFA,
        REM,
        DPOAE,
        TINNITUS,
        FrequencyUp,
        FrequencyDown,
        BekesyTracheal,
        BekesyTracheal2
    }
}
