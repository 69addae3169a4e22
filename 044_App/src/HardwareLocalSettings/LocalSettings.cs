/*
 * Holds an XML settings document stored in a LandetorHardware folder under common application
 * data, exposing its root element to callers. Reload reads the file or falls back to an embedded
 * default, then raises SettingsReloaded. Save writes the document back to the same folder.
 */
using System;
using System.Xml;
using System.IO;
using ZenveNo.GeneralHardware;
using ZALNERO.Landetor.Common.Hardware.Properties;

namespace HardwareLocalSettings
{
    internal class LocalSettings: ILocalSettings
    {
        public static readonly LocalSettings Instance = new LocalSettings();

        string settingsDirectory;
        XmlDocument document;
        XmlElement root;

        public LocalSettings()
        {
            document = new XmlDocument();
            document.XmlResolver = null;
            settingsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            settingsDirectory = settingsDirectory + @"\LandetorHardware\";

            Reload();
        }

        public string LocalSettingsDirectory
        {
            get
            {
                return settingsDirectory;
            }
            set
            {
                settingsDirectory = value;
                // Paths are built by plain concatenation, so a trailing backslash is added; for
                // example "D:\Cfg" becomes "D:\Cfg\".
                if (!settingsDirectory.EndsWith("\\"))
                    settingsDirectory += "\\";

                Reload();
            }
        }

        public XmlElement Root
        {
            get
            {
                return root;
            }
        }

        public void Reload()
        {
            try
            {
                document.Load(settingsDirectory + "LandetorSettings.xml");
            }
            catch (Exception)
            {
                // Any load failure substitutes the built-in default, so Root always reflects some
                // document, and a later Save writes those defaults to disk.
                document.LoadXml(Resources.Default_LandetorSettings);
            }

            root = document.DocumentElement;


            if (SettingsReloaded != null)
                SettingsReloaded();
        }

        public void Save()
        {
            // Creates the folder first so saving works even when it is missing.
            Directory.CreateDirectory(settingsDirectory);
            document.Save(settingsDirectory + "LandetorSettings.xml");
        }

        public event ReloadedDelegate SettingsReloaded;
    }
}
