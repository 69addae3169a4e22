using System.CodeDom.Compiler;
using System.Configuration;

namespace ZenveNo.Hardware.Properties
{
    /// <summary>
    /// The hardware's settings: the folder of the unit's local settings, below the common
    /// application data folder (it begins with a separator, as it is joined by concatenation).
    /// </summary>
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"\LandetorHardware\")]
        public string LocalSettingsUserDirectory
        {
            get { return (string)this["LocalSettingsUserDirectory"]; }
        }
    }
}
