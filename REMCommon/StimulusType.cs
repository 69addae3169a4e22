namespace REMCommon
{
    /// <summary>
    /// The stimulus a REM test plays.
    /// </summary>
    public enum StimulusType
    {
        None,
        Off,
        chirp,
        ramp,
        SpeechWeighted,
        IntermodulationDistortionAudiogram,
        CustomSound,
        // Names the measurement screens (041) use.
        HLNoise,
        Ists,
        Monitored,
        NarrowBand,
        PureTone,
        SRT,
        SRTMastering,
        SRTMasteringSpeech,
        SpeechFemale,
        SpeechMale,
        UltraNarrowBand,
        Unknown
    }
}
