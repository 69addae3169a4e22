namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Kind of a line marker: a vertical line moved along X or a horizontal line moved along Y.
    /// Vertical is the name LineMarker draws the first by.
    /// </summary>
    public enum LineMarkerType
    {
        MoveableX,
        MoveableY,
        Vertical = MoveableX
    }
}
