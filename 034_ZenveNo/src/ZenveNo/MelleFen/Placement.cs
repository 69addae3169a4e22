namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Where an axis or its text is placed. Floating (the default) means: an axis placed by value
    /// (FloatingAxisLocation), text that follows its axis line, a text side that follows the axis
    /// placement. LeftOrTop and RightOrBottom are the module charts' names for the two sides, which
    /// Axis treats alike for vertical and horizontal axes.
    /// </summary>
    public enum Placement
    {
        Floating,
        Left,
        Right,
        Top,
        Bottom,
        Invisible,
        LeftOrTop = Left,
        RightOrBottom = Right,
        LeftAxisAtZero,
        Lower,
        Upper,
        Normal,
        Reversed
    }
}
