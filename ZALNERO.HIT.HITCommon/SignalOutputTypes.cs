using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The signal a test measures: acoustic (speaker), coil, electric or bone-vibrator current.
    /// </summary>
    public enum SignalOutputTypes
    {
        Speaker,
        Coil,
        Tmfs,
        Electric,
        BoneVibratorMilliampere
    }
}
