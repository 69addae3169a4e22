using System;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// Which curves of the combined response/gain and input/output test are printed.
    /// </summary>
    [Flags]
    public enum ResponseGainInputOutputCurveState
    {
        None = 0,
        PrintForLowLoop = 1,
        PrintForImdLoop = 2,
        PrintForInputOutput = 4,
        PrintForImdNative = 8
    }
}
