namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Age groups of the wideband norms.
    /// </summary>
    public enum AgeCategory
    {
        NotApplicable,
        Newborns,
        OneMonthTo3Months,
        ThreeMonthsTo6Months,
        SixMonthsTo3Years,
        ThreeYearsTo11Years,
        t11YearsTo16Years,
        Adults,
        Manual
    }
}
