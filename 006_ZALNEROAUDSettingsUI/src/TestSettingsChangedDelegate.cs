namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// Raised by a settings page when the user has changed one of its values.
    /// </summary>
    public delegate void TestSettingsChangedDelegate();
}
