using System.ComponentModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The settings of one test of a REM protocol. The subclasses add the settings of their kind
    /// of test. A setup stores every public read-write property as a child element of its own
    /// element (lists as item elements, nested setups and percentile settings as their own
    /// element), so a protocol file holds all of it and Clone gives an independent copy.
    /// </summary>
    public abstract class TestSetup : ICloneable, INotifyPropertyChanged
    {
        private bool viewAsGain;

        private bool showSpeechBanana;

        protected TestSetup(REMTestType testType)
        {
            TestType = testType;
            TestName = string.Empty;
            ColorLeft = System.Drawing.Color.Blue.ToArgb();
            ColorRight = System.Drawing.Color.Red.ToArgb();
            StimulusType = StimulusType.SpeechWeighted;
            SoundFileName = string.Empty;
            MeasurementTime = 10;
            StartFreq = 125;
            StopFreq = 8000;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public REMTestType TestType { get; set; }

        public string TestName { get; set; }

        /// <summary>
        /// A setup of a read-only protocol can't be edited.
        /// </summary>
        public bool Readonly { get; set; }

        /// <summary>
        /// Set on the copies a temporary protocol holds while the user tries changed settings.
        /// </summary>
        public bool TemporaryMode { get; set; }

        /// <summary>
        /// The test can share a combined screen: set by the setups of the tests the frequency
        /// charts draw (response and gain, input/output, RECD), the kinds the combined-screen
        /// editor takes.
        /// </summary>
        public bool AllowCombinedScreenMode { get; set; }

        /// <summary>
        /// The tab of the combined screen the test is shown on; 0 is none.
        /// </summary>
        public int CombinedScreenIndex { get; set; }

        public int ColorLeft { get; set; }

        public int ColorRight { get; set; }

        public bool Continuous { get; set; }

        public StimulusType StimulusType { get; set; }

        /// <summary>
        /// The name (without folder and extension) of a user-defined stimulus in the sound folder.
        /// </summary>
        public string SoundFileName { get; set; }

        public int SmoothingIndex { get; set; }

        /// <summary>
        /// Seconds a continuous stimulus is measured.
        /// </summary>
        public int MeasurementTime { get; set; }

        public bool ShowInstructions { get; set; }

        public int StartFreq { get; set; }

        public int StopFreq { get; set; }

        /// <summary>
        /// The chart of the test shows gain instead of response.
        /// </summary>
        public bool ViewAsGain
        {
            get { return viewAsGain; }
            set
            {
                viewAsGain = value;
                OnPropertyChanged("ViewAsGain");
            }
        }

        /// <summary>
        /// The speech banana (the range of normal speech) is drawn on the test's chart.
        /// </summary>
        public bool ShowSpeechBanana
        {
            get { return showSpeechBanana; }
            set
            {
                showSpeechBanana = value;
                OnPropertyChanged("ShowSpeechBanana");
            }
        }

        /// <summary>
        /// The chart's level range the user last chose for the test.
        /// </summary>
        public int MinimumChartIntensity { get; set; }

        public int MaximumChartIntensity { get; set; }

        /// <summary>
        /// The setup comes from a protocol of an older version (its curves are drawn the old way).
        /// </summary>
        public bool OldProtocol { get; set; }

        private void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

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
            WriteProperties(element, this);
        }

        /// <summary>
        /// Creates the setup an element written by SaveSettings describes.
        /// </summary>
        public static TestSetup CreateTestSetup(XmlElement element)
        {
            Type type = typeof(TestSetup).Assembly.GetType(typeof(TestSetup).Namespace + "." + element.GetAttribute("Type"), true);
            TestSetup setup = (TestSetup)Activator.CreateInstance(type, REMTestType.None);
            setup.LoadSettings(element);
            return setup;
        }

        public void LoadSettings(XmlElement element)
        {
            ReadProperties(element, this);
        }

        private static void WriteProperties(XmlElement element, object target)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object value = property.GetValue(target, null);
                if (value == null)
                {
                    continue;
                }
                XmlElement child = element.OwnerDocument.CreateElement(property.Name);
                WriteValue(child, value);
                element.AppendChild(child);
            }
        }

        private static void ReadProperties(XmlElement element, object target)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                PropertyInfo property = child == null ? null : target.GetType().GetProperty(child.Name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !property.CanWrite)
                {
                    continue;
                }
                property.SetValue(target, ReadValue(child, property.PropertyType), null);
            }
        }

        private static void WriteValue(XmlElement element, object value)
        {
            if (value is TestSetup)
            {
                ((TestSetup)value).SaveSettings(element);
            }
            else if (value is PercentileAnalysisSettings)
            {
                WriteProperties(element, value);
            }
            else if (value is IList)
            {
                foreach (object entry in (IList)value)
                {
                    XmlElement item = element.OwnerDocument.CreateElement("Item");
                    WriteValue(item, entry);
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
            if (type == typeof(PercentileAnalysisSettings))
            {
                PercentileAnalysisSettings settings = new PercentileAnalysisSettings();
                ReadProperties(element, settings);
                return settings;
            }
            if (typeof(IList).IsAssignableFrom(type))
            {
                Type itemType = type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(type);
                foreach (XmlElement item in element.SelectNodes("Item"))
                {
                    list.Add(ReadValue(item, itemType));
                }
                return list;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, element.InnerText);
            }
            if (type == typeof(Guid))
            {
                return new Guid(element.InnerText);
            }
            return Convert.ChangeType(element.InnerText, type, CultureInfo.InvariantCulture);
        }
    }
}
