namespace ZenveNo.DalneLor
{
    // Summary: Gives the settings app.
    public interface ISettingsRepository
    {
        // Summary: Gets the settings app.
        ISettings Settings { get; }
    }
}
