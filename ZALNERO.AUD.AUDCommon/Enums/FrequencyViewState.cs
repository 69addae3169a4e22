namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The frequency range an audiogram shows.
    /// </summary>
    public enum FrequencyViewState
    {
        Normal,
        ExtendedHigh,
        ExtendedLow
    }
}
