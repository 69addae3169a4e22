using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The HIT module's general settings (stimulus modulation, warnings, reference coupler, sound
    /// folder, battery simulators, chart options, icons), kept in GeneralSettings.xml in the HIT
    /// settings folder. Every public read-write property of a simple type is stored under its name.
    /// </summary>
    public class GeneralSettings
    {
        private const string FileName = "GeneralSettings.xml";

        private static GeneralSettings instance;

        /// <summary>
        /// Defaults are set before LoadSettings runs, so any property missing from the file keeps
        /// the value given here.
        /// </summary>
        private GeneralSettings()
        {
            ModulationRate = 10d;
            FrequencyDeviation = 0.05d;
            ShowNoiseWarning = true;
            ShowLimitWarning = true;
            Autocolor = true;
            ShowSkullSetUpGuide = true;
            ReferenceCoupler = InputTransducer.SPL2cc;
            ReferenceMicrophone = InputTransducer.ER10C_reference_microphone;
            OutputTransducer = OutputTransducer.ER65BB_Internal;
            // The default sound folder is computed once, when the instance is built.
            SoundFileFolder = Path.Combine(Utilities.SettingsFolderPath(), "Sounds");
            IconState = IconItems.All;
            StandardBatteries = new List<BatterySimulatorType>();
            // The standard batteries are rebuilt by the constructor and never written to the file;
            // only CustomBatteries are saved.
            StandardBatteries.Add(new BatterySimulatorType(BatterySimulatorTypes.Reflection, "Zinc-air 1.4 V", 1.4d, 6.6d));
            StandardBatteries.Add(new BatterySimulatorType(BatterySimulatorTypes.Reflection, "Silver 1.5 V", 1.5d, 5d));
            CustomBatteries = new List<BatterySimulatorType>();
        }

        /// <summary>
        /// The settings, read from the settings folder on first use.
        /// </summary>
        public static GeneralSettings Instance
        {
            get
            {
                // The instance is assigned before LoadSettings runs. If loading throws, later
                // reads return this same instance holding only the values read up to the failure.
                if (instance == null)
                {
                    instance = new GeneralSettings();
                    instance.LoadSettings();
                }
                return instance;
            }
        }

        public double ModulationRate { get; set; }

        public double FrequencyDeviation { get; set; }

        public bool ShowNoiseWarning { get; set; }

        public bool ShowLimitWarning { get; set; }

        public bool Autocolor { get; set; }

        public bool ShowSkullSetUpGuide { get; set; }

        public InputTransducer ReferenceCoupler { get; set; }

        public InputTransducer ReferenceMicrophone { get; set; }

        public OutputTransducer OutputTransducer { get; set; }

        public string SoundFileFolder { get; set; }

        public bool ShowAdvancedGridlines { get; set; }

        public bool SetHITasSelectedModuleViaIMC { get; set; }

        public IconItems IconState { get; set; }

        public bool RunAsDualScreen { get; set; }

        public bool CurveLabelsMovable { get; set; }

        public bool ShowAdvancedSettings { get; set; }

        /// <summary>
        /// The name of the protocol that was current when the module last closed.
        /// </summary>
        public Guid LastActiveProtocol { get; set; }

        /// <summary>
        /// List properties fall outside StoredProperties, so the battery lists are not stored under
        /// their names.
        /// </summary>
        public List<BatterySimulatorType> StandardBatteries { get; private set; }

        public List<BatterySimulatorType> CustomBatteries { get; private set; }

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
                // "0.05" in any culture, enums as their member names, and a Guid in its standard
                // form.
                element.InnerText = Convert.ToString(property.GetValue(this, null), CultureInfo.InvariantCulture);
                root.AppendChild(element);
            }
            foreach (BatterySimulatorType battery in CustomBatteries)
            {
                XmlElement element = doc.CreateElement("CustomBattery");
                element.SetAttribute("Text", battery.Text);
                element.SetAttribute("Impedance", battery.Impedance.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Voltage", battery.Voltage.ToString(CultureInfo.InvariantCulture));
                root.AppendChild(element);
            }
            doc.Save(Utilities.SettingsFolderPath() + FileName);
        }

        private void LoadSettings()
        {
            // The settings folder path is joined to the file name by plain concatenation, so it
            // has to end in a directory separator. A missing file leaves every default in place.
            string path = Utilities.SettingsFolderPath() + FileName;
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, a DTD or external reference in the file is not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(path);
            foreach (PropertyInfo property in StoredProperties())
            {
                XmlNode node = doc.DocumentElement.SelectSingleNode(property.Name);
                if (node != null)
                {
                    // Convert.ChangeType turns a string into neither an enum nor a Guid, so those
                    // two types are parsed separately.
                    object value = property.PropertyType.IsEnum
                        ? Enum.Parse(property.PropertyType, node.InnerText)
                        : property.PropertyType == typeof(Guid)
                            ? new Guid(node.InnerText)
                            : Convert.ChangeType(node.InnerText, property.PropertyType, CultureInfo.InvariantCulture);
                    property.SetValue(this, value, null);
                }
            }
            // Custom batteries are appended to the list the constructor made empty. LoadSettings
            // runs once per instance, so no entry is added twice.
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("CustomBattery"))
            {
                CustomBatteries.Add(new BatterySimulatorType(BatterySimulatorTypes.USER,
                    element.GetAttribute("Text"),
                    double.Parse(element.GetAttribute("Voltage"), CultureInfo.InvariantCulture),
                    double.Parse(element.GetAttribute("Impedance"), CultureInfo.InvariantCulture)));
            }
        }

        private IEnumerable<PropertyInfo> StoredProperties()
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // GetSetMethod() returns only a public setter, so properties with a private set
                // are left out even though CanWrite is true for them.
                if (property.CanWrite && property.GetSetMethod() != null
                    && (property.PropertyType.IsPrimitive || property.PropertyType.IsEnum || property.PropertyType == typeof(string) || property.PropertyType == typeof(Guid)))
                {
                    yield return property;
                }
            }
        }
    }
}
