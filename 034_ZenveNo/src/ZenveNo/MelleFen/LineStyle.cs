namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Style of a curve, marker or grid line. The renderers draw the first five; the other names
    /// are the ones the module charts use for them and stand for the same styles.
    /// </summary>
    public enum LineStyle
    {
        None,
        Continuous,
        Dashed,
        Dotted,
        DashDotDotDash,
        Solid = Continuous,
        SOLID = Continuous,
        Default = Continuous,
        Any = Continuous,
        Auto = Continuous,
        World = Continuous,
        Lines = Continuous,
        Dash = Dashed,
        LongDash = Dashed,
        Dot = Dotted,
        DOTTED = Dotted,
        Thin = Dotted,
        DashDot = DashDotDotDash
    }
}
