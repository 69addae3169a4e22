namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Frequency a single wideband tympanogram is shown at.
    /// </summary>
    public enum WBTSingleTympFrequency
    {
        NotApplicable,
        _226,
        _678,
        _800,
        _1000,
        _6000,
        ResonanceFrequency,
        AbsorbanceAverage
    }
}
