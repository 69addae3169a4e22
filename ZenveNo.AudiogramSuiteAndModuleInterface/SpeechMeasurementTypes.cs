namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The kind of speech measurement.
    /// </summary>
    public enum SpeechMeasurementTypes
    {
        /// <summary>
        /// Unknown is -1, so a zero-initialized field reads as Default, not Unknown.
        /// </summary>
        Unknown = -1,
        Default = 0,
        SpeechRecognitionThreshold,
        WRS,
        WR2,
        WR3,
        SDS1,
        SDS2,
        SDS3,
        WordRecognition,
        WordRecognitionInQuiet,
        WordRecognitionInNoise,
        SSI,
        LNT,
        AIDTH,
        HL,
        NRT,
        WRC_CC,
        WRC_CP,
        WRC_IC,
        OnLine,
        OffLine,
        Aided,
        Unaided,
        RearSpeaker
    }
}
