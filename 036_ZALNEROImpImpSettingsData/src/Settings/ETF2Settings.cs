using System.ComponentModel;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpSettingsData.Properties;
using IM.TestSettings;
using System.Xml;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Represents the ETF2 settings.
    /// </summary>
    public class ETF2Settings : TestSettings
    {
        // Backing fields.
        private int _startPressure;

        private int _testDuration;
        private bool _displayInstruction;
        private readonly PauseSettings _pauseSettings;

        /// <summary>
        /// Initialize new instance of ETF2Settings class.
        /// </summary>
        public ETF2Settings()
            : base()
        {
            Testtype = ZALNERO.Imp.ImpCommon.Enums.TestType.ETF2;
            // This goes through the property, so a StartPressure change notification is raised
            // during construction. The other defaults are written straight to the fields and raise
            // none.
            StartPressure = 300;
            _testDuration = 30;
            _displayInstruction = true;
            _pauseSettings = new PauseSettings { TestName = Resources.str_Instructions };
            // The field is readonly, so this subscription lasts for the object's lifetime and
            // never needs detaching.
            _pauseSettings.PropertyChanged += pauseSettings_PropertyChanged;
        }

        /// <summary>
        /// PropertyChanged handler for PauseSettings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pauseSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only HasUnsavedSettingsChanged is handled, and it can only set the flag to true,
                // never clear it.
                case PauseSettings.HasUnsavedSettingsChanged:
                {
                    var settings = (PauseSettings)sender;
                    if (settings.HasUnsavedSettings)
                        HasUnsavedSettings = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the test-settings from the Xml element.
        /// </summary>
        /// <param name="element">The Xml element that contains
        /// serialized test-settings.</param>
        public override void LoadFromXML(XmlElement element)
        {
            base.LoadFromXML(element);
            var testTypeElement = XmlHelper.SelectSingleNode(element, "TestType");
            LoadSettingsFromXML(testTypeElement);
        }

        /// <summary>
        /// The base element is created first. The test-specific values are then written into its
        /// TestType child, where LoadFromXML reads them.
        /// </summary>
        public override XmlElement SaveToXML(XmlElement parent)
        {
            XmlElement element = base.SaveToXML(parent);
            SaveSettingsToXML(XmlHelper.AddElement(element, "TestType"));
            return element;
        }

        /// <summary>
        /// Loads the test-settings from the Xml element.
        /// </summary>
        /// <param name="testTypeElement">The Xml element that contains
        /// serialized test-settings.</param>
        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // Each element must be present and valid. A failure stops the load and leaves the
            // earlier values assigned.
            StartPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "StartPressure").InnerText);
            TestDuration = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "TestDuration").InnerText);
            DisplayInstruction = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "DisplayInstruction").InnerText);

            // Pause settings.
            PauseSettings.LoadFromXML(XmlHelper.SelectSingleNode(testTypeElement, "PauseSettings"));

            // Test view settings.
            TestViewSettings.LoadFromXml(XmlHelper.SelectSingleNode(testTypeElement, "TestViewSettings"));
        }

        /// <summary>
        /// Saves the test type settings to the xml element.
        /// </summary>
        /// <param name="parent">TestType Xml element.</param>
        public override void SaveSettingsToXML(XmlElement parent)
        {
            // The element names must match those read in LoadSettingsFromXML.
            XmlHelper.AddElement(parent, "StartPressure", _startPressure.ToString());
            XmlHelper.AddElement(parent, "TestDuration", _testDuration.ToString());
            // The boolean is lowercased for XmlConvert.ToBoolean on load.
            XmlHelper.AddElement(parent, "DisplayInstruction", _displayInstruction.ToString().ToLower());

            // The loader reads the step from a PauseSettings element, its values from the
            // TypeSpecificSettings child. The step saved here counts as saved.
            _pauseSettings.SaveSettingsToXML(XmlHelper.AddElement(XmlHelper.AddElement(parent, "PauseSettings"), ISSettingsLans.eTypeSpecificSettings.Get()));
            _pauseSettings.HasUnsavedSettings = false;

            if (TestViewSettings != null)
                TestViewSettings.SaveToXml(parent);
        }

        /// <summary>
        ///Indicates whether the instructions shall be displayed or not.
        /// </summary>
        public bool DisplayInstruction
        {
            get { return _displayInstruction; }

            set
            {
                if (value.Equals(_displayInstruction)) return;
                _displayInstruction = value;
                OnPropertyChanged("DisplayInstruction");
            }
        }

        /// <summary>
        /// Pressure at which the test begins.
        /// </summary>
        public int StartPressure
        {
            get { return _startPressure; }

            set
            {
                if (value == _startPressure) return;
                _startPressure = value;
                OnPropertyChanged("StartPressure");
            }
        }

        /// <summary>
        /// Duration of test.
        /// </summary>
        public int TestDuration
        {
            get { return _testDuration; }

            set
            {
                if (value == _testDuration) return;
                _testDuration = value;
                OnPropertyChanged("TestDuration");
            }
        }

        /// <summary>
        /// Pause settings for the instruction.
        /// </summary>
        public PauseSettings PauseSettings
        {
            get { return _pauseSettings; }
        }
    }
}
