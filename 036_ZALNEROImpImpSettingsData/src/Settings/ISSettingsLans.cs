namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Element names of the stage settings (pause, instructions) in the protocol XML; Get()
    /// gives the name.
    /// </summary>
    public enum ISSettingsLans
    {
        eTypeSpecificSettings,
        eTestComment,
        eTestMediaPath
    }
}
