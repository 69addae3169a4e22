namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// High-frequency range state of the tone test.
    /// </summary>
    public enum HighFrequencyState
    {
        Normal,
        Half,
        FullNextStimulus,
        ExtendedFrequency,
        ExtendedRange,
        HF,
        HFz
    }
}
