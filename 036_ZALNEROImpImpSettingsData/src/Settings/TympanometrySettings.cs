/*
 * Holds the tympanometry test configuration as change-notifying properties and round-trips it
 * through XML. The constructor sets defaults. LoadFromXML lets the base class read its part and
 * then hands the TestTypeSettings child to LoadSettingsFromXML. On saving, SaveSettingsToXML
 * writes the same element names into a new TestTypeSettings child. Each setter returns early on an
 * unchanged value and otherwise raises OnPropertyChanged with its own name, so a load notifies
 * only for values that differ. GraphY, GraphB, GraphG and Compensated are not part of the XML and
 * keep whatever value the instance already holds.
 */
using System;
using System.Globalization;
using System.Xml;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpCommon.Enums;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    public class TympanometrySettings : TestSettings
    {
        private int _probeToneFrequency;
        private int _startPressure;
        private int _stopPressure;
        private bool _graphY;
        private bool _graphB;
        private bool _graphG;
        private PumpSpeed _pumpSpeed;
        private Gradient _gradient = Gradient.Medium;
        private bool _isCompensated = true;
        public bool isRecording;
        private bool _addReversedSweep = false;

        /// <summary>
        /// The constructor sets the manual-mode bounds to -600 and 400. The setters store any
        /// value, so callers must keep the minimum below the maximum.
        /// </summary>
        public int ManualModeMinPressure
        {
            get
            {
                return _manualModeMinPressure;
            }
            set
            {
                // Skipping an equal value keeps listeners from being notified when nothing
                // changed, for example when a load reads back the value already held.
                if (value == _manualModeMinPressure)
                    return;

                _manualModeMinPressure = value;
                OnPropertyChanged("ManualModeMinPressure");
            }
        }

        public int ManualModeMaxPressure
        {
            get
            {
                return _manualModeMaxPressure;
            }
            set
            {
                if (value == _manualModeMaxPressure)
                    return;

                _manualModeMaxPressure = value;
                OnPropertyChanged("ManualModeMaxPressure");
            }
        }


        public int NormativeBoxMaxPressure
        {
            get
            {
                return _normativeBoxMaxPressure;
            }
            set
            {
                if (value == _normativeBoxMaxPressure)
                    return;

                _normativeBoxMaxPressure = value;
                OnPropertyChanged("NormativeBoxMaxPressure");
            }
        }

        public int NormativeBoxMinPressure
        {
            get
            {
                return _normativeBoxMinPressure;
            }
            set
            {
                if (value == _normativeBoxMinPressure)
                    return;

                _normativeBoxMinPressure = value;
                OnPropertyChanged("NormativeBoxMinPressure");
            }
        }

        public double NormativeBoxMaxVolume
        {
            get
            {
                return _normativeBoxMaxVolume;
            }
            set
            {
                // double.Equals treats two NaN values as equal, unlike ==, so assigning NaN twice
                // raises only one notification.
                if (value.Equals(_normativeBoxMaxVolume))
                    return;

                _normativeBoxMaxVolume = value;
                OnPropertyChanged("NormativeBoxMaxVolume");
            }
        }

        public double NormativeBoxMinVolume
        {
            get
            {
                return _normativeBoxMinVolume;
            }
            set
            {
                if (value.Equals(_normativeBoxMinVolume))
                    return;

                _normativeBoxMinVolume = value;
                OnPropertyChanged("NormativeBoxMinVolume");
            }
        }

        private bool _normativeBoxVisable = true;
        private int _manualModeMinPressure;
        private int _manualModeMaxPressure;
        private int _normativeBoxMaxPressure;
        private int _normativeBoxMinPressure;
        private double _normativeBoxMaxVolume;
        private double _normativeBoxMinVolume;
        public bool clearManualTest;

        /// <summary>
        /// Most defaults go straight to the backing fields and raise no notification. The four
        /// normative box values go through their setters, which do notify, because each differs
        /// from its field's initial zero.
        /// </summary>
        public TympanometrySettings()
        {
            Testtype = TestType.Tympanometry;
            _graphY = true;
            _probeToneFrequency = 226;
            _gradient = Gradient.Medium;
            _isCompensated = true;
            // Casting zero selects the PumpSpeed member whose underlying value is 0.
            _pumpSpeed = 0;
            // The default sweep runs from 200 down to -400, which lies inside the manual-mode
            // range of -600 to 400 set below.
            _startPressure = 200;
            _stopPressure = -400;
            _addReversedSweep = false;
            _manualModeMinPressure = -600;
            _manualModeMaxPressure = 400;
            _normativeBoxVisable = true;
            // The default normative box spans pressures -100 to 50 and volumes 0.5 to 2.0.
            NormativeBoxMinPressure = -100;
            NormativeBoxMaxPressure = 50;
            NormativeBoxMinVolume = 0.5;
            NormativeBoxMaxVolume = 2.0;
        }

        public override void LoadFromXML(XmlElement element)
        {
            // A null element leaves every current value untouched, including the values the base
            // class would load.
            if (element == null) return;

            base.LoadFromXML(element);
            // The test-specific values sit in the TestTypeSettings child that SaveToXML creates,
            // not directly under element.
            var testTypeElement = XmlHelper.SelectSingleNode(element, "TestTypeSettings");
            LoadSettingsFromXML(testTypeElement);            
        }

        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // No value here has a fallback. Malformed text makes XmlConvert or Enum.Parse throw
            // part way through, and properties assigned before that point keep their new values.
            ProbeToneFrequency = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "ProbeToneFrequency").InnerText);
            // Enum.Parse in this form is case-sensitive, so the stored text must match the member
            // name exactly as SaveSettingsToXML writes it with ToString.
            PumpSpeed = (PumpSpeed)Enum.Parse(typeof(PumpSpeed), XmlHelper.SelectSingleNode(testTypeElement, "PumpSpeed").InnerText);
            Gradient = (Gradient)Enum.Parse(typeof(Gradient), XmlHelper.SelectSingleNode(testTypeElement, "Gradient").InnerText);
            StartPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "StartPressure").InnerText);
            StopPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "StopPressure").InnerText);
            
             // XmlConvert.ToBoolean accepts only true, false, 1 or 0, so a value saved as True or
             // False would throw here.
             AddReversedSweep = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "AddReversedSweep").InnerText);
            
            ManualModeMinPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "ManualModeMinPressure").InnerText);
            ManualModeMaxPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "ManualModeMaxPressure").InnerText);

            NormativeBoxVisable = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxVisable").InnerText);

            NormativeBoxMinPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMinPressure").InnerText);
            NormativeBoxMaxPressure = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMaxPressure").InnerText);
            NormativeBoxMinVolume = XmlConvert.ToDouble(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMinVolume").InnerText);
            NormativeBoxMaxVolume = XmlConvert.ToDouble(XmlHelper.SelectSingleNode(testTypeElement, "NormativeBoxMaxVolume").InnerText);

            // The TestViewSettings node is looked up on every load, although SaveSettingsToXML
            // writes it only for a non-default view.
            TestViewSettings.LoadFromXml(XmlHelper.SelectSingleNode(testTypeElement, "TestViewSettings"));

        }

        /// <summary>
        /// The base element is created first. The test-specific values are then written into its
        /// TestTypeSettings child, where LoadFromXML reads them.
        /// </summary>
        public override XmlElement SaveToXML(XmlElement parent)
        {
            XmlElement tympElement = base.SaveToXML(parent);
            XmlElement testTypeSettings = XmlHelper.AddElement(tympElement, "TestTypeSettings");

            SaveSettingsToXML(testTypeSettings);
            
            return tympElement;
        }

        public override void SaveSettingsToXML(XmlElement parent)
        {
            // The element names written here must match the ones LoadSettingsFromXML looks up;
            // renaming one on a single side makes reading back fail.
            XmlHelper.AddElement(parent, "ProbeToneFrequency", _probeToneFrequency.ToString());            
            XmlHelper.AddElement(parent, "PumpSpeed", _pumpSpeed.ToString());
            XmlHelper.AddElement(parent, "Gradient", _gradient.ToString());
            XmlHelper.AddElement(parent, "StartPressure", _startPressure.ToString());
            XmlHelper.AddElement(parent, "StopPressure", _stopPressure.ToString());
            // bool.ToString gives True or False, and lowercasing produces the true/false form that
            // XmlConvert.ToBoolean accepts on load.
            XmlHelper.AddElement(parent, "AddReversedSweep", _addReversedSweep.ToString().ToLower());

            XmlHelper.AddElement(parent, "ManualModeMinPressure", _manualModeMinPressure.ToString());
            XmlHelper.AddElement(parent, "ManualModeMaxPressure", _manualModeMaxPressure.ToString());

            XmlHelper.AddElement(parent, "NormativeBoxVisable", _normativeBoxVisable.ToString().ToLower());

            XmlHelper.AddElement(parent, "NormativeBoxMinPressure", NormativeBoxMinPressure.ToString());
            XmlHelper.AddElement(parent, "NormativeBoxMaxPressure", NormativeBoxMaxPressure.ToString());
            // InvariantCulture keeps the decimal separator a dot on any machine culture, so 0.5 is
            // written as 0.5 and 2.0 as 2.
            XmlHelper.AddElement(parent, "NormativeBoxMinVolume", NormativeBoxMinVolume.ToString(CultureInfo.InvariantCulture));
            XmlHelper.AddElement(parent, "NormativeBoxMaxVolume", NormativeBoxMaxVolume.ToString(CultureInfo.InvariantCulture));


            // When the view settings object is null or uses the default view, no TestViewSettings
            // node is written.
            if (TestViewSettings != null && !TestViewSettings.UseDefaultView)
                TestViewSettings.SaveToXml(parent);
        }
        
        #region properties

        public int ProbeToneFrequency
        {
            get
            {
                return _probeToneFrequency;
            }
            set
            {
                if (value == _probeToneFrequency) 
                    return;

                _probeToneFrequency = value;
                OnPropertyChanged("ProbeToneFrequency");
            }
        } 

        public int StartPressure
        {
            get
            {
                return _startPressure;
            }
            set
            {
                if (value == _startPressure) 
                    return;

                _startPressure = value;
                OnPropertyChanged("StartPressure");
            }
        } 
        
        public int StopPressure
        {
            get
            {
                return _stopPressure;
            }
            set
            {
                if (value == _stopPressure) 
                    return;

                _stopPressure = value;
                OnPropertyChanged("StopPressure");
            }
        }

        public Gradient Gradient
        {
            get
            {
                return _gradient;
            }
            set
            {
                if (value == _gradient)
                    return;

                _gradient = value;
                OnPropertyChanged("Gradient");
            }
        }

        public PumpSpeed PumpSpeed
        {
            get
            {
                return _pumpSpeed;
            }
            set
            {
                if (value == _pumpSpeed)
                    return;

                _pumpSpeed = value;
                OnPropertyChanged("PumpSpeed");
            }
        }

        public bool GraphY
        {
            get
            {
                return _graphY;
            }
            set 
            {
                if (value.Equals(_graphY))                    
                    return;

                _graphY = value;
                OnPropertyChanged("GraphY");
            }
        }

        public bool Compensated
        {
            get
            {
                return _isCompensated;
            }
            set
            {
                if (value.Equals(_isCompensated))
                    return;

                _isCompensated = value;
                OnPropertyChanged("Compensated");
            }
        }

        public bool GraphB
        {
            get
            {
                return _graphB;
            }
            set
            {
                if (value.Equals(_graphB))
                    return;

                _graphB = value;
                OnPropertyChanged("GraphB");
            }
        }

        public bool GraphG
        {
            get
            {
                return _graphG;
            }
            set
            {
                if (value.Equals(_graphG))
                    return;

                _graphG = value;
                OnPropertyChanged("GraphG");
            }
        }

        public bool AddReversedSweep
        {
            get
            {
                return _addReversedSweep;
            }
            set
            {
                if (value.Equals(_addReversedSweep))                    
                    return;

                _addReversedSweep = value;
                OnPropertyChanged("AddReversedSweep");
            }
        }

        public bool NormativeBoxVisable
        {
            get
            {
                return _normativeBoxVisable;
            }
            set
            {
                if (value.Equals(_normativeBoxVisable))
                    return;

                _normativeBoxVisable = value;
                OnPropertyChanged("NormativeBoxVisable");
            }
        }
        #endregion properties
    }
}
