using System.ComponentModel;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpSettingsData.Properties;
using IM.TestSettings;
using System.Xml;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Represents the ETF3 settings.
    /// </summary>
    public class ETF3Settings : TestSettings
    {
        // Backing fields.
        private int _testDuration;
        private bool _displayInstruction;
        private PauseSettings _pauseSettings;

        /// <summary>
        /// Initialize new instance of ETF3Settings class.
        /// </summary>
        public ETF3Settings()
        {
            // Unlike ETF1 and ETF2, this constructor has no explicit base() call. C# still runs
            // the parameterless base constructor first.
            Testtype = ZALNERO.Imp.ImpCommon.Enums.TestType.ETF3;
            _testDuration = 10;
            _displayInstruction = true;
            _pauseSettings = new PauseSettings { TestName = Resources.str_Instructions };
            // The pause settings are created once and never replaced, because the property has no
            // setter. That is why the handler is attached here and never detached.
            _pauseSettings.PropertyChanged += pauseSettings_PropertyChanged;
        }

        /// <summary>
        /// On pause settings property changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pauseSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A change in the pause settings can only set HasUnsavedSettings to true on this
                // object, never clear it.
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
            // The elements are required. A missing node or invalid text stops the load, and the
            // values assigned before it are kept.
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
            XmlHelper.AddElement(parent, "TestDuration", _testDuration.ToString());
            // The boolean is lowercased so that XmlConvert.ToBoolean can read it back.
            XmlHelper.AddElement(parent, "DisplayInstruction", _displayInstruction.ToString().ToLower());

            // The loader reads the step from a PauseSettings element, its values from the
            // TypeSpecificSettings child. The step saved here counts as saved.
            _pauseSettings.SaveSettingsToXML(XmlHelper.AddElement(XmlHelper.AddElement(parent, "PauseSettings"), ISSettingsLans.eTypeSpecificSettings.Get()));
            _pauseSettings.HasUnsavedSettings = false;

            if (TestViewSettings != null)
                TestViewSettings.SaveToXml(parent);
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
        ///Indicates whether the instructions shall be displayed or not.
        /// </summary>
        public bool DisplayInstruction
        {
            get { return _displayInstruction; }

            set
            {
                if  (value.Equals(_displayInstruction)) return;
                _displayInstruction = value;
                OnPropertyChanged("DisplayInstruction");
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
