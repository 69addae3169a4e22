namespace REMCommon
{
    /// <summary>
    /// The kind of curve a test measures (for the charts and the curve lists).
    /// </summary>
    public enum MeasurementGroup
    {
        Response,
        Gain,
        InputOutput,
        ResponseGainInputOutput,
        SpeechMap,
        VisibleSpeech,
        PropePlacement,
        // Names the measurement screens (041) use.
        ComfortTest,
        Curves,
        Delta,
        DiscomfortResponse,
        FFTBased,
        HearTest,
        Levels,
        LoudnessToleranceLevel,
        ME,
        Mask,
        NOISE_CURVE,
        OaeLevel,
        OutputOrInputByQuery,
        REFERENCE_SINGLE,
        Recording,
        RequestedResponse,
        RespondGain,
        SN_CURVE,
        SpeechLogic,
        Spl2,
        TimFTest,
        UCL_SpeechLarge
    }
}
