/*
 * Reads measurement and settings entries from a Windows registry key under HKEY_LOCAL_MACHINE
 * whose name ends with the hardware product name. Every property reopens that key and returns
 * empty results when it is absent. A subkey flagged InstalledApplication becomes a measurement
 * entry, and the first subkey flagged IsSettingsApp becomes the settings entry.
 */
namespace ZenveNo.DalneLor.RegistryAccess {
    using Microsoft.Win32;
    using System.Collections.Generic;
    using System.Linq;

    internal class RegistryManager : IRegistryManager {
        private readonly string hardwareProductName;

        public RegistryManager(string hardwareProductName) {
            this.hardwareProductName = hardwareProductName;
        }

        public IEnumerable<IRegistryEntry> MeasurementEntries {
            get {
                var entries = new List<IRegistryEntry>();
                if (this.subKey != null) {
                    // Example: a subkey named X with InstalledApplication "1" yields an entry with
                    // Id X, Installed true, and Name and Icon taken from ClinicalProtocolId and
                    // IconFilePath. A non-string value yields null through "as", so a numeric flag
                    // fails the "1" test.
                    entries.AddRange(this.subKey.GetSubKeyNames()
                        .Select(subKeyName => new { subKeyName, subKey = this.subKey.OpenSubKey(subKeyName) })
                        .Where(pair => pair.subKey != null)
                        .Where(pair => pair.subKey.GetValue("InstalledApplication", string.Empty) as string == "1")
                        .Select(pair => new RegistryEntry(pair.subKeyName, true, pair.subKey.GetValue("ClinicalProtocolId", string.Empty) as string, pair.subKey.GetValue("IconFilePath", string.Empty) as string))
                        .Cast<IRegistryEntry>());
                }

                return entries;
            }
        }

        public IRegistryEntry SettingsEntry {
            get {
                if (this.subKey != null) {
                    // Subkeys are scanned in the order GetSubKeyNames returns them, and the first
                    // flagged one wins.
                    foreach (var subKeyName in this.subKey.GetSubKeyNames()) {
                        var subKey = this.subKey.OpenSubKey(subKeyName);
                        if (subKey != null && subKey.GetValue("IsSettingsApp", string.Empty) as string == "1") {
                            return new RegistryEntry(subKeyName, true, subKey.GetValue("ClinicalProtocolId", string.Empty) as string, subKey.GetValue("IconFilePath", string.Empty) as string);
                        }
                    }
                }
                // This fallback, with Installed false and empty strings, is returned when the key
                // is missing or no subkey carries the flag.
                return new RegistryEntry(string.Empty, false, string.Empty, string.Empty);
            }
        }

        public string ApplicationPath {
            get {
                return this.subKey != null ? this.subKey.GetValue("MolmPath", string.Empty) as string : string.Empty;
            }
        }

        private RegistryKey subKey {
            get {
                // The key is opened again on every access; it is null when absent, which is why
                // every caller checks it.
                return Registry.LocalMachine.OpenSubKey(@"software\Microsoft\Windows NT\CurrentVersion\OEM\OEMGeneral-" + this.hardwareProductName);
            }
        }
    }
}
