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
        // The names the measurement screens (041) read the same setting under: the settings
        // panel (040) allows only the percentage with an adjusted range, where the screen fills
        // the curve; count and count-and-percentage are drawn as a line.
        FillStyle = DisplayPercentage,
        Graph = DisplayCountAndPercentage,
        Line = DisplayCount
    }
}
