namespace ScaleTransforms
{
    /// <summary>
    /// How AxisScaler maps a value onto its axis: straight, or by its decade (log10).
    /// </summary>
    internal enum ScaleKind
    {
        Linear,
        Logarithmic
    }
}
