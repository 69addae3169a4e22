/*
 * Holds the reflex-latency test settings: six scalar options plus a list of sub-reflex entries and
 * the test view settings, all read from and written back to XML. LoadFromXML first lets the base
 * class read its part, then locates the test-type element and hands it to LoadSettingsFromXML.
 * That method fills the scalars through their properties, rebuilds the sub-reflex list and then
 * loads TestViewSettings. SaveSettingsToXML writes the same child names, so saving and then
 * loading restores the same values. Each property setter raises a change notification only when
 * the new value differs from the stored one.
 */
using System;
using System.Linq;
using System.Xml;
using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries;
using XmlTools = ZenveNo.XmlTools;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Inherits subReflexSettingsList, TestViewSettings, OnPropertyChanged and GetTestTypeElement
    /// from ReflexSettings.
    /// </summary>
    public class ReflexLatencySettings : ReflexSettings
    {
        private bool noPressureCompensation;
        private bool manualIntensitySelection;
        private bool displayPositive;
        private bool displayAs_0_15;
        private bool agc;
        private int showWarningLevel;
        

        public ReflexLatencySettings()
        {
            // Every other option keeps its type default (false, or 0 for the warning level); only
            // DisplayPositive starts as true.
            base.Testtype = TestType.ReflexLatency;
            displayPositive = true;
            

        }
        /// <summary>
        /// Load an XML element
        /// </summary>
        /// <param name="element"></param>
        public override void LoadFromXML(XmlElement element)
        {
            // The base part is read first; the test-type child is then looked up from the same
            // element.
            base.LoadFromXML(element);

            XmlElement testTypeElement = GetTestTypeElement(element);
                                                            
            LoadSettingsFromXML(testTypeElement);
        }

     
        /// <summary>
        /// This method loads the test type settings from an XmlElement.
        /// </summary>
        /// <param name="testTypeElement"></param>
        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // Values go through the property setters, so each one that changes raises its own
            // notification. Text that XmlConvert cannot parse throws FormatException partway
            // through. The properties assigned before that point stay updated, and the sub-reflex
            // list is left untouched.
            ShowWarningLevel = XmlConvert.ToInt32(XmlTools.XmlHelper.SelectSingleNode(testTypeElement, "showWarningLevel").InnerText);
            ManualIntensitySelection = XmlConvert.ToBoolean(XmlTools.XmlHelper.SelectSingleNode(testTypeElement, "manualIntensitySelection").InnerText);
            NoPressureCompensation = XmlConvert.ToBoolean(XmlTools.XmlHelper.SelectSingleNode(testTypeElement, "noPressureCompensation").InnerText);
            DisplayPositive = XmlConvert.ToBoolean(XmlTools.XmlHelper.SelectSingleNode(testTypeElement, "displayPositive").InnerText);
            DisplayAs_0_15 = XmlConvert.ToBoolean(XmlTools.XmlHelper.SelectSingleNode(testTypeElement, "displayAs_0_15").InnerText);
            AGC = XmlConvert.ToBoolean(XmlTools.XmlHelper.SelectSingleNode(testTypeElement, "AGC").InnerText);
            // Clearing first means loading twice replaces the entries instead of appending
            // duplicates.
            subReflexSettingsList.Clear();

            // Entries are added in document order, which is the order in which SaveSettingsToXML
            // wrote them.
            XmlNodeList subReflexNodeList = XmlTools.XmlHelper.SelectNodes(testTypeElement, "SubReflexSettings");
            foreach (XmlNode subReflexNode in subReflexNodeList)
            {
                var subReflexSetting = new SubReflexSettings();
                // The cast needs each match to be an element. SubReflexSettings.LoadFromXML also
                // rejects any element whose name is not "SubReflexSettings".
                subReflexSetting.LoadFromXML((XmlElement)subReflexNode);
                subReflexSettingsList.Add(subReflexSetting);
            }

            // The list was refilled without going through a property setter, so a single
            // notification is raised here after all entries are added.
            OnPropertyChanged("ReflexSettingsList");

            TestViewSettings.LoadFromXml(XmlTools.XmlHelper.SelectSingleNode(testTypeElement, "TestViewSettings"));

        }
       
        
        /// <summary>
        /// Saves the settings to an xml element
        /// </summary>
        /// <param name="parent"></param>
        public override void SaveSettingsToXML(XmlElement parent)
        {

            // The booleans are lower-cased because bool.ToString gives "True" or "False", and
            // XmlConvert.ToBoolean in LoadSettingsFromXML accepts only the lower-case forms (or
            // 1/0).
            XmlTools.XmlHelper.AddElement(parent, "showWarningLevel", showWarningLevel.ToString());
            XmlTools.XmlHelper.AddElement(parent, "manualIntensitySelection", manualIntensitySelection.ToString().ToLower());
            XmlTools.XmlHelper.AddElement(parent, "noPressureCompensation", noPressureCompensation.ToString().ToLower());
            XmlTools.XmlHelper.AddElement(parent, "displayPositive", displayPositive.ToString().ToLower());
            XmlTools.XmlHelper.AddElement(parent, "displayAs_0_15", displayAs_0_15.ToString().ToLower());
            XmlTools.XmlHelper.AddElement(parent, "AGC", agc.ToString().ToLower());

            foreach (var subReflexSetting in subReflexSettingsList)
            {
                // Each entry appends its own "SubReflexSettings" child to the same parent, after
                // the scalar elements.
                subReflexSetting.SaveToXML(parent);
            }

            if (TestViewSettings != null)
                TestViewSettings.SaveToXml(parent);

        }



        /// <summary>
        /// Sets each entry's StopLevel to the StimulusDictionary maximum for that entry's output
        /// and stimulus. Because the property setter is used, each entry whose level actually
        /// changes raises its own notification and marks itself as having unsaved settings. An
        /// empty list does nothing.
        /// </summary>
        public void SetStopLevelsToMaxValue()
        {
            foreach (var subReflex in subReflexSettingsList)
            {
                subReflex.StopLevel = StimulusDictionary.GetMaxLevel(subReflex.Output,
                                                                     subReflex.Stimulus);
            }
        }

        #region Properties
        public bool NoPressureCompensation
        {
            get { return noPressureCompensation; }
            set
            {
                if (value.Equals(noPressureCompensation))
                    return;
                noPressureCompensation = value;
                OnPropertyChanged("NoPressureCompensation");
            }
        }

        public bool ManualIntensitySelection
        {
            get { return manualIntensitySelection; }
            set
            {
                if (value.Equals(manualIntensitySelection))
                    return;
                manualIntensitySelection = value;
                OnPropertyChanged("ManualIntensitySelection");
            }
        }

        public bool DisplayPositive
        {
            get { return displayPositive; }
            set
            {
                if (value.Equals(displayPositive))
                    return;
                displayPositive = value;
                OnPropertyChanged("DisplayPositive");
            }
        }

        public bool DisplayAs_0_15
        {
            get { return displayAs_0_15; }
            set
            {
                if (value.Equals(displayAs_0_15))
                    return;
                displayAs_0_15 = value;
                OnPropertyChanged("DisplayAs_0_15");
            }
        }


        public bool AGC
        {
            get { return agc; }
            set
            {
                if (value.Equals(agc))
                    return;
                agc = value;
                OnPropertyChanged("AGC");
            }
        }

        public int ShowWarningLevel
        {
            get { return showWarningLevel; }
            set
            {
                if (value == showWarningLevel)
                    return;
                showWarningLevel = value;
                OnPropertyChanged("ShowWarningLevel");
            }
        }
        #endregion Properties
    }
}
