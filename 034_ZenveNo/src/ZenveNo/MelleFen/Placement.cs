namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Where an axis or its text is placed. OutOfOrderEnum means "not set": the text then follows
    /// the axis placement. LeftOrTop and RightOrBottom are the module charts' names for the
    /// two sides, which Axis treats alike for vertical and horizontal axes.
    /// </summary>
    public enum Placement
    {
        Left,
        Right,
        Top,
        Bottom,
        Floating,
        Invisible,
        OutOfOrderEnum,
        LeftOrTop = Left,
        RightOrBottom = Right,
        LeftAxisAtZero,
        Lower,
        Upper,
        Normal,
        Reversed
    }
}
