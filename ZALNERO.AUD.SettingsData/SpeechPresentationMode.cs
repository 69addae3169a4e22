namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// How a speech channel presents its material: as the tester gives it, in reverse, or (the
    /// second channel) together with or alternating with the first.
    /// </summary>
    public enum SpeechPresentationMode
    {
        Manual,
        Reverse,
        Simultaneous,
        Alternate
    }
}
