namespace ZenveNo.PelviLio
{
    /// <summary>
    /// The chart's views: turning freely, or looking flat onto one side of the cube. Chart3D sets
    /// and animates Default, FlippedXY, FlippedYZ and FlipXZ; Axis.UpdateGridLineStatus receives
    /// those same values under the names RotateFreely (the freely turning view), FlatX (the flat
    /// view onto the X-Z side, FlippedYZ) and FlatY (the flat view onto the Y-Z side, FlippedXY).
    /// </summary>
    public enum ViewingMode
    {
        Default,
        FlippedXY,
        FlippedYZ,
        FlipXZ,
        RotateFreely = Default,
        FlatX = FlippedYZ,
        FlatY = FlippedXY
    }
}
