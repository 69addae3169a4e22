namespace AxisScaleType
{
    /// <summary>
    /// How an axis maps data values to pixels: linearly or by their logarithm.
    /// </summary>
    public enum TransformType
    {
        Linear,
        Logarithmic
    }
}
