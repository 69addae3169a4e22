using System.ComponentModel;

namespace ZenveNo.DalneLor
{
    // Summary: Represents the settings app of the measurement modules.
    public interface ISettings
    {
        // Summary: Gets the registry subkey name of the settings app.
        string Id { get; }

        // Summary: Gets the name (clinical protocol id).
        string Name { get; }

        // Summary: Gets the icon path.
        string IconFilepath { get; }

        // Summary: Gets the value that specifies whether the settings app has been installed.
        bool Installed { get; }

        // Summary: Occurs when the settings screen has been closed.
        event AsyncCompletedEventHandler ShowAsyncCompleted;

        // Summary: Shows the settings screen asynchronously.
        void ShowAsync();
    }
}
