namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Probe tone choices of a tympanometry test.
    /// </summary>
    public enum ProbeToneFrequency
    {
        Unknown,
        SelectSpecificTone,
        _678HzOptional,
        _800HzOptional,
        _1000HzOptional
    }
}
