namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// A settings panel's values were changed by the user.
    /// </summary>
    public delegate void TestSetupChangeddelegate();
}
