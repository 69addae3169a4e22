using System.Collections.Generic;

namespace ZenveNo.DalneLor.RegistryAccess
{
    // Summary: Represents a connection to HKLM registry base of the installed HörTech package.
    public interface IRegistryManager
    {
            // Summary: Gets a collection of measurement entries.
            IEnumerable<IRegistryEntry> MeasurementEntries { get; }

            // Summary: Gets the settings entry.
            IRegistryEntry SettingsEntry { get; }

            /// <summary>
            /// Gets the application path; only the property type is shown, so its source and form
            /// are not fixed here.
            /// </summary>
            string ApplicationPath { get; }
    }
}
