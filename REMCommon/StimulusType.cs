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
        CustomSound
    }
}
