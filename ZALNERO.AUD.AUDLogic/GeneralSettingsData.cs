using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using System.Collections.Generic;

namespace ZALNERO.AUD.AUDLogic
{
    /// <summary>
    /// The AUD settings that hold for every protocol: the audiometric standards, the filter
    /// mode, the compatibility options and the keyboard shortcuts, kept as an XML file in the
    /// suite's settings folder.
    /// </summary>
    public class GeneralSettingsData
    {
        public const string FileName = "AUDGeneralSettings.xml";

        public GeneralSettingsData()
        {
            CurrentShortCutManager = new ShortcutManager();
        }

        /// <summary>
        /// The tone standard chosen; null for the first one.
        /// </summary>
        public string ToneStandard { get; set; }

        /// <summary>
        /// The speech standard chosen; null for the first one.
        /// </summary>
        public string SpeechStandard { get; set; }

        public FilterMode FilterMode { get; set; }

        public bool AkuWinCompatibility { get; set; }

        public bool SaveIPasAC { get; set; }

        /// <summary>
        /// The shortcuts whose key the user chose; the manager holds them while the module runs.
        /// </summary>
        public List<ShortcutKey> CustomShortcuts { get; set; }

        [XmlIgnore]
        public ShortcutManager CurrentShortCutManager { get; private set; }

        /// <summary>
        /// Writes the settings into the folder.
        /// </summary>
        public void SaveSettings(string folder)
        {
            CustomShortcuts = CurrentShortCutManager.CustomShortcuts();
            using (FileStream file = File.Create(Path.Combine(folder, FileName)))
                new XmlSerializer(typeof(GeneralSettingsData)).Serialize(file, this);
        }

        /// <summary>
        /// The settings saved in the folder; the defaults where none are.
        /// </summary>
        public static GeneralSettingsData Load(string folder)
        {
            string path = folder == null ? null : Path.Combine(folder, FileName);
            if (path == null || !File.Exists(path))
                return new GeneralSettingsData();
            GeneralSettingsData settings;
            using (FileStream file = File.OpenRead(path))
            using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                settings = (GeneralSettingsData)new XmlSerializer(typeof(GeneralSettingsData)).Deserialize(reader);
            if (settings.CustomShortcuts != null)
            {
                foreach (ShortcutKey shortcut in settings.CustomShortcuts)
                    settings.CurrentShortCutManager.UpdateShortcut(shortcut);
            }
            return settings;
        }
    }
}
