namespace ZenveNo.UI
{
    using System;

    /// <summary>
    /// Corners of a rectangle that are drawn rounded. The callers name the same corner in several
    /// ways (compass, upper/lower, proportional), so those names share the value of the plain one.
    /// </summary>
    [Flags]
    public enum Corners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight,

        NW = TopLeft,
        NE = TopRight,
        UpperLeft = TopLeft,
        UpperRight = TopRight,
        LowerLeft = BottomLeft,
        LowerRight = BottomRight,
        ProportionalClockwiseTopLeft = TopLeft,
        ProportionalClockwiseTopRight = TopRight,
        ProportionalCounterclockwiseBottomLeft = BottomLeft,
        ProportionalCounterclockwiseBottomRight = BottomRight
    }
}
