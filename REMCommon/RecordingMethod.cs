namespace REMCommon
{
    /// <summary>
    /// How the measured spectrum is analysed (band width of the analysis, or the sweep kind).
    /// </summary>
    public enum RecordingMethod
    {
        None,
        OneThird,
        SixthOctave,
        TwelfthOctave,
        TwentyFourthOctave,
        MLS,
        CHIRP,
        CwwHighRate,
        // Names the measurement screens (041) use.
        ManualTargetCursor,
        OnFrequency
    }
}
