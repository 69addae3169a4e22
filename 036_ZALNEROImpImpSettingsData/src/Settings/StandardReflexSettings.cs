/*
 * Holds the settings for the standard reflex test, which may also be typed as MeasureUCL, and
 * moves them to and from XML. The constructor creates one ReflexAdvancedSettings object that lives
 * as long as this one and listens to it, so an unsaved change there marks this object unsaved too.
 * LoadSettingsFromXML reads the scalar values, the advanced settings, the SubReflexSettings list
 * and the view settings from the test-type element. SaveSettingsToXML writes the same items under
 * a parent with the same Constant names.
 */
using System;
using System.Xml;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpCommon.Enums;
using System.ComponentModel;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    public class StandardReflexSettings : ReflexSettings
    {
        #region private parts

        /// <summary>
        /// Readonly, so the PropertyChanged subscription made in the constructor stays attached to
        /// the one instance that load and save use.
        /// </summary>
        private readonly ReflexAdvancedSettings _reflexAdvancedSettings;
        private int _levelIncrease;
        private StopCriteria _stopCriteria;
        private TestStopCriteria _testStopCriteria;
        private TestStopCriteria _reflexAutoSearchTestStopCriteria;
        private bool _reduceNumberOfGraphsPrinted;

        #endregion private parts

        /// <summary>
        /// TestStopCriteria is set to 0 through its setter, but the field already holds 0, so no
        /// notification is raised. The other defaults go straight to fields, and the requested test
        /// type is clamped last.
        /// </summary>
        public StandardReflexSettings(TestType testType)
        {
            _reflexAdvancedSettings = new ReflexAdvancedSettings();
            _reflexAdvancedSettings.PropertyChanged += OnAdvancedSettingsChanged;
            _levelIncrease = 5;
            TestStopCriteria = 0; // standard setting
            _stopCriteria = 0; // standard setting
            _reduceNumberOfGraphsPrinted = true;
            SetTestType(testType);
        }
     

        /// <summary>
        /// Only a HasUnsavedSettings change is forwarded, and only when it becomes true. Clearing
        /// the flag on the advanced settings does not clear it here. The cast holds because this
        /// class attaches the handler only to that object.
        /// </summary>
        private void OnAdvancedSettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "HasUnsavedSettings":
                    var currentSender = (ReflexAdvancedSettings)sender;

                    if (currentSender.HasUnsavedSettings)
                        this.HasUnsavedSettings = true;
                    break;
            }
        }

        public override void LoadFromXML(XmlElement element)
        {
            base.LoadFromXML(element);
            var testTypeElement = GetTestTypeElement(element);
            LoadSettingsFromXML(testTypeElement);
        }

        /// <summary>
        /// Values are applied through setters as they are read, so a failure partway leaves earlier
        /// values loaded. LevelIncrease and ReduceNumberOfGraphsPrinted throw FormatException on
        /// text XmlConvert cannot parse.
        /// </summary>
        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // Not all globalnodes available in a referenced file! Load individually, better but slower...  
            LevelIncrease =
                XmlConvert.ToInt32(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.LevelIncrease).
                    InnerText);
            // Only ArgumentException is caught, which Enum.Parse raises for empty or unknown text;
            // a missing node is read as empty text.
            try
            {
                TestStopCriteria = (TestStopCriteria)Enum.Parse(typeof(TestStopCriteria), ZenveNo.XmlTools.XmlHelper.ReadValue(testTypeElement, Constant.TestStopCriteria, string.Empty));
            }
            catch (ArgumentException) // a config file from an older version has no TestStopCriteria setting in xml.
            {
                TestStopCriteria = TestStopCriteria.Automatic; 
            }

            try
            {
                ReflexAutoSearchTestStopCriteria = (TestStopCriteria)Enum.Parse(typeof(TestStopCriteria), ZenveNo.XmlTools.XmlHelper.ReadValue(testTypeElement, Constant.ReflexAutoSearchTestStopCriteria, string.Empty));
            }
            catch (ArgumentException) // a config file from an older version has no such setting in xml.
            {
                ReflexAutoSearchTestStopCriteria = TestStopCriteria.Automatic;
            }
           
            // Unlike the two stop criteria above, this parse has no fallback: empty or unknown
            // text raises ArgumentException out of the load. Enum.Parse also accepts a number, so
            // the text 2 yields the value 2 even if no member has that name.
            StopCriteria =
                (StopCriteria)
                    Enum.Parse(typeof(StopCriteria),
                        ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.StopCriteria).InnerText);

            ReduceNumberOfGraphsPrinted =
               XmlConvert.ToBoolean(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.ReduceNumberOfGraphsPrinted).
                   InnerText);

            // The advanced settings are loaded into the existing instance, which keeps the change
            // subscription from the constructor.
            this.ReflexAdvancedSettings.LoadFromXML(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.ReflexAdvancedSettings));

            // Load list of output settings
            subReflexSettingsList.Clear();
            // Clearing first makes a reload replace the sub-settings. Each matching node becomes a
            // new SubReflexSettings, in document order, and the single notification below reports
            // the changed contents.
            var nodes = ZenveNo.XmlTools.XmlHelper.SelectNodes(testTypeElement, Constant.SubReflexSettings_);
            foreach (XmlNode node in nodes)
            {
                var singleOutput = new SubReflexSettings();
                singleOutput.LoadFromXML((XmlElement)node);
                subReflexSettingsList.Add(singleOutput);
            }

            OnPropertyChanged(Constant.SubReflexSettingsList);

            // Load view settings
            TestViewSettings.LoadFromXml(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.TestViewSettings__));
        }

        /// <summary>
        /// Values come from backing fields, so saving raises no PropertyChanged. The advanced
        /// settings, each sub-setting and the view settings follow the scalars under the same
        /// parent.
        /// </summary>
        public override void SaveSettingsToXML(XmlElement parent)
        {
            // Write out all user interface stuff.
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.LevelIncrease, _levelIncrease.ToString());
            // Enums are written by name through ToString, which is the form Enum.Parse reads back
            // on load.
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.TestStopCriteria, _testStopCriteria.ToString());
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.ReflexAutoSearchTestStopCriteria, _reflexAutoSearchTestStopCriteria.ToString());
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.StopCriteria, _stopCriteria.ToString());
            // Lowercased because XmlConvert.ToBoolean rejects True and False on load.
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.ReduceNumberOfGraphsPrinted, _reduceNumberOfGraphsPrinted.ToString().ToLower());
           
            // Write out advanced settings
            ReflexAdvancedSettings.SaveToXML(parent);

            foreach (var singleOutput in subReflexSettingsList)
            {
                singleOutput.SaveToXML(parent);
            }

            // save TestView settings
            TestViewSettings?.SaveToXml(parent);
        }


        /// <summary>
        /// Keeps only StandardReflex or MeasureUCL. Any other type, for example ReflexDecay, is
        /// stored as StandardReflex.
        /// </summary>
        public void SetTestType(TestType testType)
        {
            if (testType == TestType.StandardReflex || testType == TestType.MeasureUCL)
            {
                Testtype = testType;
            }
            else
            {
                Testtype = TestType.StandardReflex;
            }
        }

        /// <summary>
        /// Returns fixed text that reflects no setting value.
        /// </summary>
        public override string ToString()
        {
            return "Hello from StandardReflexSettings";
        }

        #region Properties
        public ReflexAdvancedSettings ReflexAdvancedSettings
        {
            get { return _reflexAdvancedSettings; }
        }

        /// <summary>
        /// The setters below return early on an equal value. LevelIncrease going from 5 to 10
        /// raises PropertyChanged, and setting 5 again does not.
        /// </summary>
        public int LevelIncrease
        {
            get { return _levelIncrease; }
            set
            {
                if (value == _levelIncrease)
                {
                    return;
                }
                _levelIncrease = value;
                OnPropertyChanged(Constant.LevelIncrease);
            }
        }

        public StopCriteria StopCriteria
        {
            get { return _stopCriteria; }
            set
            {
                if (value == _stopCriteria)
                {
                    return;
                }
                _stopCriteria = value;
                OnPropertyChanged(Constant.StopCriteria);
            }
        }

        public TestStopCriteria TestStopCriteria
        {
            get { return _testStopCriteria; }
            set
            {
                if (value == _testStopCriteria)
                {
                    return;
                }
                _testStopCriteria = value;
                OnPropertyChanged(Constant.TestStopCriteria);
            }
        }

        public TestStopCriteria ReflexAutoSearchTestStopCriteria
        {
            get { return _reflexAutoSearchTestStopCriteria; }
            set
            {
                if (value == _reflexAutoSearchTestStopCriteria)
                {
                    return;
                }
                _reflexAutoSearchTestStopCriteria = value;
                OnPropertyChanged(Constant.ReflexAutoSearchTestStopCriteria);
            }
        }


        public bool ReduceNumberOfGraphsPrinted
        {
            get { return _reduceNumberOfGraphsPrinted; }
            set
            {
                if (value.Equals(_reduceNumberOfGraphsPrinted))
                {
                    return;
                }
                _reduceNumberOfGraphsPrinted = value;
                OnPropertyChanged(Constant.ReduceNumberOfGraphsPrinted);
            }
        }

  

        #endregion
    }
}
