namespace REMCommon
{
    /// <summary>
    /// The way a stimulus is recorded: a sweep, narrow bands, a linear (speech) spectrum or an FFT of a broad-band signal.
    /// </summary>
    public enum RecordingType
    {
        Sweep,
        Narrowband,
        Linear,
        TFT,
        // Names the measurement screens (041) use.
        ACUST,
        Continuous,
        IndirectDevice,
        SpeechMap,
        Split
    }
}
