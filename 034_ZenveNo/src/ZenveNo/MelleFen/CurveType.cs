namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Kind of a curve, one for each curve class the chart creates. LCurve is the module charts'
    /// name for a line curve.
    /// </summary>
    public enum CurveType
    {
        Line,
        Bars,
        Filled,
        Points,
        Text,
        FilledExtended,
        Boxes,
        LCurve = Line
    }
}
