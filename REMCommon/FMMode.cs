namespace REMCommon
{
    /// <summary>
    /// How an FM system takes part in a test: off (Normal/Off), the fitting positions of the FM
    /// guideline (FM microphone only, hearing-aid and FM microphone together, clinical and
    /// near-clinical fitting) or the FM transmitter switched on after the hearing aid (FM1on2).
    /// </summary>
    public enum FMMode
    {
        Off,
        Normal,
        Fitting,
        FittingClinical,
        FittingNearClinical,
        FM1,
        FM2,
        FM1on2,
        // Names the measurement screens (041) use.
        FMChild,
        FMParent,
        On
    }
}
