namespace REMCommon
{
    /// <summary>
    /// How the visible-speech view shows the share of the spectrum above threshold.
    /// </summary>
    public enum DisplayStyle
    {
        DisplayCount,
        DisplayPercentage,
        DisplayCountAndPercentage,
        // Names the measurement screens (041) use.
        FillStyle,
        Graph,
        Line
    }
}
