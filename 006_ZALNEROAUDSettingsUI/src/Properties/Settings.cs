namespace ZALNERO.AUD.SettingsUI.Properties
{
    /// <summary>
    /// The captions of the three tabs the shortcut editor splits the commands of all tests
    /// into: placeholders of their keys.
    /// </summary>
    internal static class Settings
    {
        public const string SDLabel = "SDLabel";

        public const string TELabel = "TELabel";

        public const string NOPNLabel = "NOPNLabel";
    }
}
