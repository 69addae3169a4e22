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
        PropePlacement
    }
}
