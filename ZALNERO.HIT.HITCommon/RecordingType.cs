using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// How a stimulus is recorded.
    /// </summary>
    public enum RecordingType
    {
        RecordingIsAbsent,
        TwoDimensionalNoGlobalOrSweptLevel,
        LIVE
    }
}
