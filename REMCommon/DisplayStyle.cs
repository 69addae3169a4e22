namespace REMCommon
{
    /// <summary>
    /// How the visible-speech view shows the share of the spectrum above threshold.
    /// </summary>
    public enum DisplayStyle
    {
        DisplayCount,
        DisplayPercentage,
        DisplayCountAndPercentage
    }
}
