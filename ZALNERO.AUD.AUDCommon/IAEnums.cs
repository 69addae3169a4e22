namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// Placeholders the settings pages replace in their resource texts.
    /// </summary>
    public static class IAEnums
    {
        public const string STRING_DELTA_STIMULUS_BAND_WIDTHS = "{0}";
    }
}
