using System;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// Which curves of the response/gain and input/output test are printed (flags).
    /// </summary>
    [Flags]
    public enum ResponseGainInputOutputCurveState
    {
        None = 0,
        Response = 1,
        Gain = 2,
        InputOutput = 4,
        // The curves the response/gain screen (041) prints.
        ResponseGainCurve = 8,
        ResponseInsertionGainCurve = 16,
        ResponseNormalizationCurve = 32,
        InputOutResponseGainCurve = 64,
        InputOutInsertionGainCurve = 128
    }
}
