namespace REMCommon
{
    /// <summary>
    /// The kinds of REM test a protocol can hold; each has its settings panel and its test logic.
    /// </summary>
    public enum REMTestType
    {
        None,
        AC,
        BC,
        HFSPL,
        LFSPL,
        RECD,
        REIG,
        SFSPL,
        SRT,
        SSPL,
        UCL,
        VSP,
        SpeechMap,
        Language_Preference,
        ResponseGain,
        Pause,
        AudiometricMeasurements,
        DistortionProductAudiogram,
        ImmittanceTest
    }
}
