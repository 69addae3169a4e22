using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of one test of a protocol. The subclasses add the settings of their kind of
    /// test. A setup stores every public read-write property as a child element of its own
    /// element (lists and dictionaries as item elements, nested setups as their own element), so a
    /// protocol file holds all of it and Clone gives an independent copy.
    /// </summary>
    public abstract class TestSetup : ICloneable
    {
        protected TestSetup(HITTestTypes testType, ProtocolType protocolType)
        {
            TestType = testType;
            ProtocolType = protocolType;
            TestName = string.Empty;
            BatterySimulator = new List<BatterySimulatorType>();
            BatterySimulator.Add(null);
            ColorLeft = System.Drawing.Color.Blue.ToArgb();
            ColorRight = System.Drawing.Color.Red.ToArgb();
            StimulusType = StimulusType.Scan_Stim_Noise;
            Coupler = CouplerType.Simulator_2cc;
            AllowCombinedScreenMode = false;
            MinimumChartIntensity = (int)YaxisDefines.DefaultMinValue(testType);
            MaximumChartIntensity = (int)YaxisDefines.DefaultMaxValue(testType);
            SingleFrequencyStartLevel = 60;
        }

        public HITTestTypes TestType { get; set; }

        public ProtocolType ProtocolType { get; set; }

        public string TestName { get; set; }

        public bool AutoRun { get; set; }

        /// <summary>
        /// The auto-run tick a temporary (not yet saved) protocol gives the test.
        /// </summary>
        public bool AutoRunTemporary { get; set; }

        /// <summary>
        /// A setup of an imported read-only protocol can't be edited.
        /// </summary>
        public bool Readonly { get; set; }

        /// <summary>
        /// Set on the copies a temporary protocol holds while the user tries changed settings.
        /// </summary>
        public bool TemporaryMode { get; set; }

        public CouplerType Coupler { get; set; }

        public bool Continuous { get; set; }

        public StimulusType StimulusType { get; set; }

        public int ColorLeft { get; set; }

        public int ColorRight { get; set; }

        public List<BatterySimulatorType> BatterySimulator { get; set; }

        /// <summary>
        /// The test can share a combined screen: set by the frequency-response kind of setup
        /// (TestSetupCommon and the setups built on it, input/output among them), whose curves
        /// 031's combined screen draws together.
        /// </summary>
        public bool AllowCombinedScreenMode { get; set; }

        /// <summary>
        /// The tab of the combined screen the test is shown on; 0 is none.
        /// </summary>
        public int CombinedScreenIndex { get; set; }

        /// <summary>
        /// The name (without folder and extension) of a user-defined stimulus in the sound folder.
        /// </summary>
        public string SoundFileName { get; set; }

        public string MediaPath { get; set; }

        public int SmoothingIndex { get; set; }

        public SignalOutputTypes SignalOutput { get; set; }

        public int MinimumChartIntensity { get; set; }

        public int MaximumChartIntensity { get; set; }

        public bool ShowAsResponseCurve { get; set; }

        /// <summary>
        /// The input level (dB) a single-frequency measurement of the test starts at.
        /// </summary>
        public int SingleFrequencyStartLevel { get; set; }

        public virtual object Clone()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("TestSetup");
            SaveSettings(element);
            return CreateTestSetup(element);
        }

        /// <summary>
        /// The combined-screen editor lists the setups by name.
        /// </summary>
        public override string ToString()
        {
            return TestName;
        }

        /// <summary>
        /// Writes the setup into the element (its kind as attribute Type).
        /// </summary>
        public void SaveSettings(XmlElement element)
        {
            element.SetAttribute("Type", GetType().Name);
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0
                    || FindProperty(property.Name).DeclaringType != property.DeclaringType)
                {
                    continue;
                }
                object value = property.GetValue(this, null);
                if (value == null)
                {
                    continue;
                }
                XmlElement child = element.OwnerDocument.CreateElement(property.Name);
                WriteValue(child, value);
                element.AppendChild(child);
            }
        }

        /// <summary>
        /// Creates the setup an element written by SaveSettings describes.
        /// </summary>
        public static TestSetup CreateTestSetup(XmlElement element)
        {
            Type type = typeof(TestSetup).Assembly.GetType(typeof(TestSetup).Namespace + "." + element.GetAttribute("Type"), true);
            TestSetup setup = type.GetConstructor(Type.EmptyTypes) != null
                ? (TestSetup)Activator.CreateInstance(type)
                : (TestSetup)Activator.CreateInstance(type, HITTestTypes.UnknownHitType, ProtocolType.CustomSetup);
            setup.LoadSettings(element);
            return setup;
        }

        public void LoadSettings(XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                PropertyInfo property = child == null ? null : FindProperty(child.Name);
                if (property == null || !property.CanWrite)
                {
                    continue;
                }
                property.SetValue(this, ReadValue(child, property.PropertyType), null);
            }
        }

        /// <summary>
        /// The public property of that name the most derived class declares (a setup may hide a
        /// property of its base, as the intermodulation setup its single input level).
        /// </summary>
        private PropertyInfo FindProperty(string name)
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property;
                }
            }
            return null;
        }

        private static void WriteValue(XmlElement element, object value)
        {
            XmlDocument doc = element.OwnerDocument;
            if (value is TestSetup)
            {
                ((TestSetup)value).SaveSettings(element);
            }
            else if (value is BatterySimulatorType)
            {
                BatterySimulatorType battery = (BatterySimulatorType)value;
                element.SetAttribute("Text", battery.Text);
                element.SetAttribute("Impedance", battery.Impedance.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Voltage", battery.Voltage.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Type", battery.Type.ToString());
            }
            else if (value is FrequencyLimit)
            {
                FrequencyLimit limit = (FrequencyLimit)value;
                element.SetAttribute("Frequency", limit.Frequency.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Level", limit.Level.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("PercentTHD", limit.PercentTHD.ToString(CultureInfo.InvariantCulture));
            }
            else if (value is ReferenceFrequency)
            {
                ReferenceFrequency reference = (ReferenceFrequency)value;
                element.SetAttribute("RefType", reference.RefType.ToString());
                WriteValue(element, reference.Frequency);
            }
            else if (value is IDictionary)
            {
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    XmlElement item = doc.CreateElement("Item");
                    item.SetAttribute("Key", Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                    WriteValue(item, entry.Value);
                    element.AppendChild(item);
                }
            }
            else if (value is IList)
            {
                foreach (object entry in (IList)value)
                {
                    XmlElement item = doc.CreateElement("Item");
                    if (entry != null)
                    {
                        WriteValue(item, entry);
                    }
                    element.AppendChild(item);
                }
            }
            else
            {
                element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static object ReadValue(XmlElement element, Type type)
        {
            if (typeof(TestSetup).IsAssignableFrom(type))
            {
                return CreateTestSetup(element);
            }
            if (type == typeof(BatterySimulatorType))
            {
                if (!element.HasAttribute("Text"))
                {
                    return null;
                }
                return new BatterySimulatorType((BatterySimulatorTypes)Enum.Parse(typeof(BatterySimulatorTypes), element.GetAttribute("Type")),
                    element.GetAttribute("Text"),
                    double.Parse(element.GetAttribute("Voltage"), CultureInfo.InvariantCulture),
                    double.Parse(element.GetAttribute("Impedance"), CultureInfo.InvariantCulture));
            }
            if (type == typeof(FrequencyLimit))
            {
                FrequencyLimit limit = new FrequencyLimit();
                limit.Frequency = int.Parse(element.GetAttribute("Frequency"), CultureInfo.InvariantCulture);
                limit.Level = double.Parse(element.GetAttribute("Level"), CultureInfo.InvariantCulture);
                limit.PercentTHD = double.Parse(element.GetAttribute("PercentTHD"), CultureInfo.InvariantCulture);
                return limit;
            }
            if (type == typeof(ReferenceFrequency))
            {
                ReferenceFrequency reference = new ReferenceFrequency();
                reference.RefType = (ReferenceFrequencyType)Enum.Parse(typeof(ReferenceFrequencyType), element.GetAttribute("RefType"));
                reference.Frequency = (List<int>)ReadValue(element, typeof(List<int>));
                return reference;
            }
            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                Type[] arguments = type.GetGenericArguments();
                IDictionary dictionary = (IDictionary)Activator.CreateInstance(type);
                foreach (XmlElement item in element.SelectNodes("Item"))
                {
                    dictionary.Add(Convert.ChangeType(item.GetAttribute("Key"), arguments[0], CultureInfo.InvariantCulture), ReadValue(item, arguments[1]));
                }
                return dictionary;
            }
            if (typeof(IList).IsAssignableFrom(type))
            {
                Type itemType = type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(type);
                foreach (XmlElement item in element.SelectNodes("Item"))
                {
                    list.Add(!item.HasChildNodes && !item.HasAttributes && !itemType.IsValueType ? null : ReadValue(item, itemType));
                }
                return list;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, element.InnerText);
            }
            return Convert.ChangeType(element.InnerText, type, CultureInfo.InvariantCulture);
        }
    }
}
