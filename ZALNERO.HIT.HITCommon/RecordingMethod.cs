using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The octave range a recorded stimulus covers.
    /// </summary>
    public enum RecordingMethod
    {
        OctaveFrom1000Hz,
        OctaveFrom2000Hz,
        OctaveFrom4000Hz,
        OctaveFrom8000Hz,
        None
    }
}
