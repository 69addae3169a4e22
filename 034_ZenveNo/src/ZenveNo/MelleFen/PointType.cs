namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Shape of a point marker or of the points of a points curve. The names after Cross are the
    /// ones the module charts use for the same shapes.
    /// </summary>
    public enum PointType
    {
        FilledCircle,
        FilledSquare,
        FilledTriangleUp,
        FilledTriangleDown,
        LineCircle,
        LineSquare,
        LineTriangleUp,
        LineTriangleDown,
        Cross,
        Circle = FilledCircle,
        Colored = FilledCircle,
        DefaultActive = FilledCircle,
        Rectangle = FilledSquare,
        FilledRectangle = FilledSquare,
        Triangle = FilledTriangleUp,
        Triangle_Down = FilledTriangleDown,
        PlusSign = Cross
    }
}
