namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Corner of the coordinate area that holds an axis's unit text when it is placed within it.
    /// </summary>
    public enum UnitTextCorner
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
