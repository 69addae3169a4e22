namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The high-frequency settings; its page shows only a title and edits nothing.
    /// </summary>
    public class HighfrequencySetup
    {
    }
}
