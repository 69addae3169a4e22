using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The input levels at which harmonic distortion is measured; Off measures none.
    /// </summary>
    public enum HarmonicDistortionLevels
    {
        Off,
        Level60dB,
        Level65dB,
        Level70dB,
        Level75dB,
        Level10mA,
        Level316mA,
        Level100mA,
        Tmfs
    }
}
