namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The equivalent input noise is shown as a (smoothed) curve or as a figure.
    /// </summary>
    public enum EquivalentInputNoiseDisplay
    {
        Curve,
        Figure
    }
}
