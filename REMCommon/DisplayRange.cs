namespace REMCommon
{
    /// <summary>
    /// The level range the visible-speech view shows; DoNotCare lets the view choose.
    /// </summary>
    public enum DisplayRange
    {
        Range1,
        Range2,
        DoNotCare,
        // The name the measurement screens (041) use for no range chosen.
        NotSet = DoNotCare
    }
}
