using System;
using System.ComponentModel;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon.Enums;
using IM.TestSettings;
using System.Xml;
using ZALNERO.Imp.ImpSettingsData.Properties;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Represents the ETF1 settings.
    /// </summary>
    public class ETF1Settings : TestSettings
    {
        // Backing fields.
        private int _startPressure;

        private int _stopPressure;
        private PumpSpeed _pumpSpeed;
        private bool _displayInstruction1;
        private bool _displayInstruction2;
        private PauseSettings _pauseSettings1;
        private PauseSettings _pauseSettings2;
        private int _normativeBoxMaxPressure;
        private int _normativeBoxMinPressure;
        private double _normativeBoxMaxVolume;
        private double _normativeBoxMinVolume;
        private bool _normativeBoxVisable;

        /// <summary>
        /// Initialize new instance of ETF1Settings class.
        /// </summary>
        public ETF1Settings()
            : base()
        {
            // The base constructor runs first, so the test type is set after any defaults the base
            // class applies.
            Testtype = TestType.ETF1;
            _startPressure = 200;
            // The default run goes from 200 down to -400, so the stop pressure is below the start
            // pressure.
            _stopPressure = -400;
            _pumpSpeed = PumpSpeed.Lowest;
            _displayInstruction1 = true;
            // This goes through the property rather than the field, so a change notification is
            // raised during construction.
            DisplaySecondInstruction = true;
            // The pause settings are assigned through the properties so that the change handler is
            // attached. Writing the fields directly would leave unsaved pause changes unreported.
            PauseSettingsInstruction1 = new PauseSettings { TestName = Resources.str_FirstInstruction };
            PauseSettingsInstruction2 = new PauseSettings { TestName = Resources.str_SecondInstruction };
            //We have to use these values by default as some legacy .ycal files can contain the wrong values for the normative box
            NormativeBoxMinPressure = -100;
            // These defaults apply only until LoadSettingsFromXML runs, which overwrites all four
            // box limits from the file.
            NormativeBoxMaxPressure = 50;
            NormativeBoxMinVolume = 0.5;
            NormativeBoxMaxVolume = 2;
        }

        /// <summary>
        /// Loads the test-settings from the Xml element.
        /// </summary>
        /// <param name="element">The Xml element that contains
        /// serialized test-settings.</param>
        public override void LoadFromXML(XmlElement element)
        {
            // The base class reads its part of the element first, and the test-specific values are
            // then read from the "TestType" child.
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
            // Each element here must be present. A missing node or unparsable text stops the load
            // partway, and the values already assigned are kept.
            PumpSpeed = (PumpSpeed)Enum.Parse(typeof(PumpSpeed), XmlHelper.SelectSingleNode(testTypeElement, "PumpSpeed").InnerText);
            StartPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "StartPressure").InnerText);
            StopPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "StopPressure").InnerText);
            // XmlConvert expects the lowercase "true"/"false" written by SaveSettingsToXML. It
            // would reject the "True" that bool.ToString gives on its own.
            NormativeBoxVisable = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxVisable").InnerText);
            NormativeBoxMinPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMinPressure").InnerText);
            NormativeBoxMaxPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMaxPressure").InnerText);
            // XmlConvert parses with invariant formatting, which matches the InvariantCulture text
            // written on save. For example, "0.5" reads back as 0.5 on any machine culture.
            NormativeBoxMinVolume = XmlConvert.ToDouble(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMinVolume").InnerText);
            NormativeBoxMaxVolume = XmlConvert.ToDouble(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMaxVolume").InnerText);
            DisplayFirstInstruction = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "DisplayInstructions").InnerText);
            DisplaySecondInstruction= XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "DisplaySecondInstructions").InnerText);

            // Pause settings (instructions).
            var pauseSettings = XmlHelper.SelectNodes(testTypeElement, "PauseSettings");
            // The pause settings are matched to the instructions by position. The first element
            // goes to instruction 1 and the second to instruction 2. With any count other than
            // two, both keep their current values.
            if (pauseSettings.Count == 2)
            {
                PauseSettingsInstruction1.LoadFromXML((XmlElement)pauseSettings[0]);
                PauseSettingsInstruction2.LoadFromXML((XmlElement)pauseSettings[1]);
            }

            // Test view settings.
            TestViewSettings.LoadFromXml(XmlHelper.SelectSingleNode(testTypeElement, "TestViewSettings"));
        }

        /// <summary>
        /// Saves the test type settings to the xml element.
        /// </summary>
        /// <param name="parent">TestType Xml element.</param>
        public override void SaveSettingsToXML(XmlElement parent)
        {
            // The enum name is written as text, and LoadSettingsFromXML reads it back with
            // Enum.Parse. Renaming a PumpSpeed member therefore breaks files saved before the
            // rename.
            XmlHelper.AddElement(parent, "PumpSpeed", _pumpSpeed.ToString());

            // The element names must match those read in LoadSettingsFromXML exactly.
            XmlHelper.AddElement(parent, "StartPressure", _startPressure.ToString());
            XmlHelper.AddElement(parent, "StopPressure", _stopPressure.ToString());

            // The boolean is lowercased so that XmlConvert.ToBoolean can read it back on load.
            XmlHelper.AddElement(parent, "NormativeBoxVisable", _normativeBoxVisable.ToString().ToLower());
            XmlHelper.AddElement(parent, "NormativeBoxMinPressure", _normativeBoxMinPressure.ToString());
            XmlHelper.AddElement(parent, "NormativeBoxMaxPressure", _normativeBoxMaxPressure.ToString());
            // The volumes are written with InvariantCulture so the decimal separator does not
            // depend on the user's culture.
            XmlHelper.AddElement(parent, "NormativeBoxMinVolume", _normativeBoxMinVolume.ToString(System.Globalization.CultureInfo.InvariantCulture));
            XmlHelper.AddElement(parent, "NormativeBoxMaxVolume", _normativeBoxMaxVolume.ToString(System.Globalization.CultureInfo.InvariantCulture));
            XmlHelper.AddElement(parent, "DisplayInstructions", _displayInstruction1.ToString().ToLower());
            XmlHelper.AddElement(parent, "DisplaySecondInstructions", _displayInstruction2.ToString().ToLower());

            // The order matters here. The loader maps the first PauseSettings element to
            // instruction 1 and the second to instruction 2, and reads each one's values from its
            // TypeSpecificSettings child. The steps saved here count as saved.
            _pauseSettings1.SaveSettingsToXML(XmlHelper.AddElement(XmlHelper.AddElement(parent, "PauseSettings"), ISSettingsLans.eTypeSpecificSettings.Get()));
            _pauseSettings2.SaveSettingsToXML(XmlHelper.AddElement(XmlHelper.AddElement(parent, "PauseSettings"), ISSettingsLans.eTypeSpecificSettings.Get()));
            _pauseSettings1.HasUnsavedSettings = _pauseSettings2.HasUnsavedSettings = false;

            if (TestViewSettings != null)
                TestViewSettings.SaveToXml(parent);
        }

        /// <summary>
        /// Start test at this calculated pressure
        /// </summary>
        public int StartPressure
        {
            get { return _startPressure; }

            set
            {
                // No event is raised when the value is unchanged, so a load that restores the same
                // value does not notify listeners.
                if (value == _startPressure) return;
                _startPressure = value;
                OnPropertyChanged("StartPressure");
            }
        }

        /// <summary>
        /// Stop test at this calculated pressure
        /// </summary>
        public int StopPressure
        {
            get { return _stopPressure; }

            set
            {
                if (value == _stopPressure) return;
                _stopPressure = value;
                OnPropertyChanged("StopPressure");
            }
        }

        /// <summary>
        /// Pump speed.
        /// </summary>
        public PumpSpeed PumpSpeed
        {
            get { return _pumpSpeed; }

            set
            {
                if (value == _pumpSpeed) return;
                _pumpSpeed= value;
                OnPropertyChanged("PumpSpeed");
            }
        }

        /// <summary>
        ///Indicates whether the first instructions shall be displayed or not.
        /// </summary>
        public bool DisplayFirstInstruction
        {
            get { return _displayInstruction1; }

            set
            {
                if (value.Equals(_displayInstruction1)) return;
                _displayInstruction1 = value;
                OnPropertyChanged("DisplayFirstInstruction");
            }
        }

        /// <summary>
        ///Indicates whether the second instructions shall be displayed or not.
        /// </summary>
        public bool DisplaySecondInstruction
        {
            get { return _displayInstruction2; }

            set
            {
                if (value.Equals(_displayInstruction2)) return;
                _displayInstruction2 = value;
                OnPropertyChanged("DisplaySecondInstruction");
            }
        }

      

        /// <summary>
        /// Pause settings for the first instruction .
        /// </summary>
        public PauseSettings PauseSettingsInstruction1
        {
            get { return _pauseSettings1; }

            set
            {
                // The old instance is unsubscribed before it is replaced. Otherwise a discarded
                // PauseSettings would keep marking these settings as unsaved.
                if (Equals(value, _pauseSettings1)) return;

                if (_pauseSettings1 != null)
                    _pauseSettings1.PropertyChanged -= pauseSettings_PropertyChanged;
                _pauseSettings1 = value;
                if (_pauseSettings1 != null)
                    _pauseSettings1.PropertyChanged += pauseSettings_PropertyChanged;

                OnPropertyChanged("PauseSettingsInstruction1");
            }
        }

        /// <summary>
        /// This handler only ever sets HasUnsavedSettings to true. When a pause setting is cleared,
        /// the flag here stays as it is.
        /// </summary>
        void pauseSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // All other property changes on the pause settings are ignored.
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
        /// Pause settings for the second instruction.
        /// </summary>
        public PauseSettings PauseSettingsInstruction2
        {
            get { return _pauseSettings2; }

            set
            {
                if (Equals(value, _pauseSettings2)) return;

                if (_pauseSettings2 != null)
                    _pauseSettings2.PropertyChanged -= pauseSettings_PropertyChanged;
                _pauseSettings2 = value;
                if (_pauseSettings2 != null)
                    _pauseSettings2.PropertyChanged += pauseSettings_PropertyChanged;

                OnPropertyChanged("PauseSettingsInstruction2");
            }
        }

   

        /// <summary>
        /// The higher limit for normative pressure region
        /// </summary>
        public int NormativeBoxMaxPressure
        {
            get { return _normativeBoxMaxPressure; }

            set
            {
                if (value == _normativeBoxMaxPressure) return;
                _normativeBoxMaxPressure = value;
                OnPropertyChanged("NormativeBoxMaxPressure");
            }
        }

        /// <summary>
        /// The lower limit for normative pressure region
        /// </summary>
        public int NormativeBoxMinPressure
        {
            get { return _normativeBoxMinPressure; }

            set
            {
                if (value == _normativeBoxMinPressure) return;
                _normativeBoxMinPressure = value;
                OnPropertyChanged("NormativeBoxMinPressure");
            }
        }

        /// <summary>
        /// The higher limit for normative volume region
        /// </summary>
        public double NormativeBoxMaxVolume
        {
            get { return _normativeBoxMaxVolume; }

            set
            {
                // Equals is used for the double comparison. For example, it treats NaN as equal to
                // NaN, so assigning NaN again raises no event.
                if (value.Equals(_normativeBoxMaxVolume)) return;
                _normativeBoxMaxVolume = value;
                OnPropertyChanged("NormativeBoxMaxVolume");
            }
        }

        /// <summary>
        /// The lower limit for normative volume region
        /// </summary>
        public double NormativeBoxMinVolume
        {
            get { return _normativeBoxMinVolume; }

            set
            {
                if (value.Equals(_normativeBoxMinVolume)) return;
                _normativeBoxMinVolume = value;
                OnPropertyChanged("NormativeBoxMinVolume");
            }
        }

        /// <summary>
        /// Indicating whether normative box visable or not
        /// </summary>
        public bool NormativeBoxVisable
        {
            get { return _normativeBoxVisable; }

            set
            {
                if (value.Equals(_normativeBoxVisable)) return;
                _normativeBoxVisable = value;
                OnPropertyChanged("NormativeBoxVisable");
            }
        }
    }
}
