/*
 * Holds the settings for a reflex decay test and moves them to and from XML. LoadFromXML lets the
 * base class read its part, finds the test-type element, and hands it to LoadSettingsFromXML. That
 * method reads seven scalar values, rebuilds the SubReflexSettings list from child nodes and loads
 * the view settings. SaveSettingsToXML writes the same items under a parent with the same Constant
 * names, so its output is what the loader reads back.
 */
using System;
using System.Xml;
using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    public class ReflexDecaySettings : ReflexSettings
    {
        private bool _manualIntensitySelection;
        private bool _noPressureCompensation;
        private int _testDuration;
        private bool _displayPositive;
        private bool _displayAs_0_15;
        private bool _aGC;
        private int _showWarningLevel;

        /// <summary>
        /// TestDuration goes through its setter and raises a change notification (0 to 10);
        /// DisplayPositive is set on the field and raises none.
        /// </summary>
        public ReflexDecaySettings()
        {
            Testtype = TestType.ReflexDecay;
            TestDuration = 10;
            _displayPositive = true;
        }

        /// <summary>
        /// The base class reads its own part from the whole element first. Only then is the
        /// test-type element located and passed on.
        /// </summary>
        public override void LoadFromXML(XmlElement element)
        {
            base.LoadFromXML(element);
            var testTypeElement = GetTestTypeElement(element);
            LoadSettingsFromXML(testTypeElement);
        }

        /// <summary>
        /// Each value is applied through its property setter as it is read. A value XmlConvert
        /// cannot parse throws FormatException and ends the load partway, with earlier values
        /// already applied.
        /// </summary>
        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // Not all globalnodes available in a referenced file! Load individually, better but slower...  
            TestDuration =
                XmlConvert.ToInt32(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.TestDuration).
                    InnerText);
            ShowWarningLevel =
                XmlConvert.ToInt32(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.ShowWarningLevel).
                    InnerText);
            // XmlConvert.ToBoolean accepts only lower-case true or false, or 1 or 0.
            ManualIntensitySelection =
                XmlConvert.ToBoolean(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.ManualIntensitySelection).
                    InnerText);
            NoPressureCompensation =
                XmlConvert.ToBoolean(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.NoPressureCompensation).
                    InnerText);
            DisplayPositive =
                XmlConvert.ToBoolean(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.DisplayPositive).
                    InnerText);
            DisplayAs_0_15 =
                XmlConvert.ToBoolean(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.DisplayAs_0_15).
                    InnerText);
            AGC =
                XmlConvert.ToBoolean(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement, Constant.AGC).
                    InnerText);
         
            // Load list of output settings
            subReflexSettingsList.Clear();
            // The list was just cleared, so a reload replaces the entries rather than appending to
            // them. Each matching node becomes a new SubReflexSettings, in document order.
            var nodes = ZenveNo.XmlTools.XmlHelper.SelectNodes(testTypeElement, Constant.SubReflexSettings_);
            foreach (XmlNode node in nodes)
            {
                var singleOutput = new SubReflexSettings();
                singleOutput.LoadFromXML((XmlElement)node);
                subReflexSettingsList.Add(singleOutput);
            }

            // The list is changed in place rather than through a setter, so this one notification
            // after the rebuild is what tells bound views that its contents changed.
            OnPropertyChanged("SubReflexSettingsList");

            // Load view settings
            TestViewSettings.LoadFromXml(ZenveNo.XmlTools.XmlHelper.SelectSingleNode(testTypeElement,Constant.TestViewSettings__));
        }

        /// <summary>
        /// Values come from the backing fields, so saving raises no PropertyChanged. The
        /// sub-settings and view settings are written after the scalars, under the same parent.
        /// </summary>
        public override void SaveSettingsToXML(XmlElement parent)
        {
            // Write out all user interface stuff.
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.TestDuration, _testDuration.ToString());
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.ShowWarningLevel, _showWarningLevel.ToString());
            // bool.ToString gives True or False, which XmlConvert.ToBoolean rejects on load.
            // Lowercasing lets the value read back.
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.ManualIntensitySelection, _manualIntensitySelection.ToString().ToLower());
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.NoPressureCompensation, _noPressureCompensation.ToString().ToLower());
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.DisplayPositive, _displayPositive.ToString().ToLower());
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.DisplayAs_0_15, _displayAs_0_15.ToString().ToLower());
            ZenveNo.XmlTools.XmlHelper.AddElement(parent, Constant.AGC, _aGC.ToString().ToLower());
           
            foreach (var singleOutput in subReflexSettingsList)
            {
                singleOutput.SaveToXML(parent);
            }

            // save TestView settings
            TestViewSettings?.SaveToXml(parent);
        }

        /// <summary>
        /// Sets each sub-setting's StopLevel to the highest level StimulusDictionary gives for that
        /// sub-setting's Output and Stimulus pair. With an empty list nothing changes.
        /// </summary>
        public void SetStopLevelsToMaxValue()
        {
            foreach (var subSettings in subReflexSettingsList)
            {
                subSettings.StopLevel = StimulusDictionary.GetMaxLevel(subSettings.Output , subSettings.Stimulus);
            }
        }

        #region Properties

        /// <summary>
        /// This setter and the others below return early on an equal value. Setting 10 when the
        /// duration is already 10 raises no PropertyChanged.
        /// </summary>
        public int TestDuration
        {
            get { return _testDuration; }
            set
            {
                if (value == _testDuration)
                {
                    return;
                }
                _testDuration = value;
                OnPropertyChanged(Constant.TestDuration);
            }
        }
        
        public bool NoPressureCompensation
        {
            get { return _noPressureCompensation; }
            set
            {
                if (value.Equals(_noPressureCompensation))
                {
                    return;
                }
                _noPressureCompensation = value;
                OnPropertyChanged(Constant.NoPressureCompensation);
            }
        }

        public bool ManualIntensitySelection
        {
            get { return _manualIntensitySelection; }
            set
            {
                if (value.Equals(_manualIntensitySelection))
                {
                    return;
                }
                _manualIntensitySelection = value;
                OnPropertyChanged(Constant.ManualIntensitySelection);
            }
        }

        public bool DisplayPositive
        {
            get { return _displayPositive; }
            set
            {
                if (value.Equals(_displayPositive))
                {
                    return;
                }
                _displayPositive = value;
                OnPropertyChanged(Constant.DisplayPositive);
            }
        }

        public bool DisplayAs_0_15
        {
            get { return _displayAs_0_15; }
            set
            {
                if (value.Equals(_displayAs_0_15))
                {
                    return;
                }
                _displayAs_0_15 = value;
                OnPropertyChanged(Constant.DisplayAs_0_15);
            }
        }
        public bool AGC
        {
            get { return _aGC; }
            set
            {
                if (value.Equals(_aGC))
                {
                    return;
                }
                _aGC = value;
                OnPropertyChanged(Constant.AGC);
            }
        }

        public int ShowWarningLevel
        {
            get { return _showWarningLevel; }
            set
            {
                if (value == _showWarningLevel)
                {
                    return;
                }
                _showWarningLevel = value;
                OnPropertyChanged(Constant.ShowWarningLevel);
            }
        }

        #endregion
    }
}
