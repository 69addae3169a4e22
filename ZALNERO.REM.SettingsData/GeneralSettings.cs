using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using REMCommon;
using REMCommon.Overlay;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The REM module's general settings (loudspeakers and headset, line output, modulation,
    /// sound folder, chart and colour options, icons, the nHL-eHL correction and the speech-map
    /// overlays), kept in GeneralSettings.xml in the REM settings folder. Every public read-write
    /// property of a simple type is stored under its name.
    /// </summary>
    public class GeneralSettings
    {
        private const string FileName = "GeneralSettings.xml";

        private static GeneralSettings instance;

        /// <summary>
        /// This folder has to be set through SetSettingsFolder before Instance is first read. The
        /// constructor, LoadSettings and SaveSettings all build their paths from it.
        /// </summary>
        private static string settingsFolder = string.Empty;

        private GeneralSettings()
        {
            InsituLoudspeaker = Loudspeaker.dbRefLscenter;
            TestBoxLoudspeaker = Loudspeaker.dbRefLstestbox;
            InsituHeadset = EarSide.Monaural;
            ModulationRate = 10d;
            FrequencyDeviation = 0.05d;
            ShowWarning = true;
            AutoColor = true;
            // The default sound folder is taken from the settings folder current at construction
            // time.
            SoundFileFolder = Path.Combine(settingsFolder, "Sounds");
            IconState = IconItems.All;
            MaximumSweepResolution = RecordingMethod.TwentyFourthOctave;
            DefaultSweepResolution = RecordingMethod.OneThird;
            // A list is not a simple type, so the correction table is saved as separate Correction
            // elements and not under its property name.
            Correction_nHLeHL = new List<XYPoint>();
            OverlayManager = new OverlayManager();
        }

        /// <summary>
        /// The settings, read from the settings folder on first use.
        /// </summary>
        public static GeneralSettings Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GeneralSettings();
                    // The instance is stored before loading. If LoadSettings throws, later reads
                    // return this instance with only the values read before the failure.
                    instance.LoadSettings();
                }
                return instance;
            }
        }

        /// <summary>
        /// The REM settings folder (set by the module when the suite starts it); the settings are
        /// read again from there on next use.
        /// </summary>
        public static void SetSettingsFolder(string folder)
        {
            // The folder is set before the instance is dropped, so the next Instance read builds
            // and loads from the new folder. References taken earlier keep the old object.
            settingsFolder = folder;
            instance = null;
        }

        public Loudspeaker InsituLoudspeaker { get; set; }

        public Loudspeaker TestBoxLoudspeaker { get; set; }

        public EarSide InsituHeadset { get; set; }

        public bool UseLineOutput { get; set; }

        public double ModulationRate { get; set; }

        public double FrequencyDeviation { get; set; }

        public bool ShowWarning { get; set; }

        public string SoundFileFolder { get; set; }

        public bool ShowAdvancedGridlines { get; set; }

        public bool AutoColor { get; set; }

        public bool ShowFMTransparencySetupGuide { get; set; }

        public IconItems IconState { get; set; }

        public bool RunAsDualScreen { get; set; }

        public bool ShowAdvancedSettings { get; set; }

        public RecordingMethod MaximumSweepResolution { get; set; }

        public RecordingMethod DefaultSweepResolution { get; set; }

        public Guid LastActiveProtocol { get; set; }

        /// <summary>
        /// The nHL to eHL correction per frequency (X frequency, Y dB).
        /// </summary>
        public List<XYPoint> Correction_nHLeHL { get; set; }

        /// <summary>
        /// The overlays have a private setter, which keeps them out of StoredProperties. They are
        /// written and read through the overlay manager's own XML.
        /// </summary>
        public OverlayManager OverlayManager { get; private set; }

        public bool GetShowAdvancedSettings()
        {
            return ShowAdvancedSettings;
        }

        public void SaveSettings()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GeneralSettings");
            doc.AppendChild(root);
            foreach (PropertyInfo property in StoredProperties())
            {
                XmlElement element = doc.CreateElement(property.Name);
                // Invariant text round-trips through LoadSettings. For example, 0.05 is written as
                // "0.05" in any culture, enums as member names, and a Guid in its standard form.
                element.InnerText = Convert.ToString(property.GetValue(this, null), CultureInfo.InvariantCulture);
                root.AppendChild(element);
            }
            foreach (XYPoint point in Correction_nHLeHL)
            {
                XmlElement element = doc.CreateElement("Correction");
                // "R" makes each correction point parse back to exactly the value that was saved.
                element.SetAttribute("X", point.X.ToString("R", CultureInfo.InvariantCulture));
                element.SetAttribute("Y", point.Y.ToString("R", CultureInfo.InvariantCulture));
                root.AppendChild(element);
            }
            // The overlay XML belongs to another document, so it has to be imported (deep) before
            // it can be appended to this root.
            root.AppendChild(doc.ImportNode(OverlayManager.GetAsXML(), true));
            doc.Save(Path.Combine(settingsFolder, FileName));
        }

        private void LoadSettings()
        {
            string path = Path.Combine(settingsFolder, FileName);
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            foreach (PropertyInfo property in StoredProperties())
            {
                XmlNode node = doc.DocumentElement.SelectSingleNode(property.Name);
                if (node != null)
                {
                    // Convert.ChangeType handles neither enums nor Guid from a string, so those
                    // two types are parsed separately.
                    object value = property.PropertyType.IsEnum
                        ? Enum.Parse(property.PropertyType, node.InnerText)
                        : property.PropertyType == typeof(Guid)
                            ? new Guid(node.InnerText)
                            : Convert.ChangeType(node.InnerText, property.PropertyType, CultureInfo.InvariantCulture);
                    property.SetValue(this, value, null);
                }
            }
            // Points are appended to the list the constructor made empty. LoadSettings runs once
            // per instance, so no point is added twice.
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Correction"))
            {
                Correction_nHLeHL.Add(new XYPoint(double.Parse(element.GetAttribute("X"), CultureInfo.InvariantCulture), double.Parse(element.GetAttribute("Y"), CultureInfo.InvariantCulture)));
            }
            // The lookup finds the overlays only if the element saved from GetAsXML is named
            // Overlays and sits directly under the root.
            OverlayManager.LoadFromXML((XmlElement)doc.DocumentElement.SelectSingleNode("Overlays"));
        }

        private IEnumerable<PropertyInfo> StoredProperties()
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // GetSetMethod() returns only a public setter, so OverlayManager and any other
                // property with a private set are excluded.
                if (property.CanWrite && property.GetSetMethod() != null
                    && (property.PropertyType.IsPrimitive || property.PropertyType.IsEnum || property.PropertyType == typeof(string) || property.PropertyType == typeof(Guid)))
                {
                    yield return property;
                }
            }
        }
    }
}
