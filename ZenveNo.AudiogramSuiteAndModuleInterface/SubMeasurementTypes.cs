namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// The kind of measurement within a test. Undetermined is -1, the value callers write as (SubMeasurementTypes)(-1) for an unset kind.
    /// </summary>
    public enum SubMeasurementTypes
    {
        Undetermined = -1,
        None = 0,
        Test,
        HL,
        MCL,
        UCL,
        Masking,
        Quiet,
        Noise,
        QuickMode,
        NormalMode,
        ContinuousMode,
        Auto,
        Tone,
        Free,
        LoudnessMeasure,
        Weber,
        MLD,
        Manual,
        SemiAutomatic
    }
}
