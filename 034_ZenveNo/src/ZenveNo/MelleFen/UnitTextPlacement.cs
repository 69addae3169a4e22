namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Where an axis shows its unit text: outside the coordinate area beside the axis, inside it in
    /// one of its corners (see UnitTextCorner), or not at all. The names after Invisible are the
    /// ones the module charts use.
    /// </summary>
    public enum UnitTextPlacement
    {
        OutsideCoordinate,
        WithinCoordinate,
        Invisible,
        None = Invisible,
        Outside = OutsideCoordinate,
        Edge = OutsideCoordinate,
        Left,
        AtMin,
        AtMaxValue,
        MaximumValue,
        LabelForced,
        TopOverflow
    }
}
