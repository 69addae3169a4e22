namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The audiometric test a logic, a setup or a stored result belongs to.
    /// </summary>
    public enum TestType
    {
        /// <summary>
        /// Unknown is -1 and the rest count up from Tone = 0 in declared order, so inserting a
        /// member renumbers every one after it.
        /// </summary>
        Unknown = -1,
        Tone = 0,
        Speech,
        Weber,
        SISI,
        MLD,
        QuickSIN,
        HLS,
        MHA,
        ToneDecay,
        Knaster,
        SpeechInNoiseSinusodial,
        TwoChMcl,
        Ace3,
        AudCheckUp,
        AcousticReflex,
        Audiometric,
        Master,
        ImmitanceMeasure,
        Record,
        HearingAid,
        Screening,
        Tinnitus,
        Manual,
        FreeFieldFunction,
        FreeFieldSiren,
        FreeFieldQuick,
        FreeFieldDisturbingSound,
        FreeFieldAided,
        FreeFieldAidedPure,
        FreeFieldSpeechTrackingAided,
        ConventionalFreeFieldSpeech
    }
}
