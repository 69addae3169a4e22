/*
 * Holds the settings for the WBA test type and carries them to and from XML. The constructor sets
 * the defaults. LoadFromXML checks the root element, reads the test name and hands the child
 * element named after the test type to LoadSettingsFromXML. SaveSettingsToXML writes the same
 * element names back for a later load. The predictor view item list is shared by loading, saving
 * and UdpatePredictorViewItem, which either updates entries matched by age and condition or
 * appends new ones.
 */
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpCommon.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
    public class WideBandAbsorbanceSettings : TestSettings
    {
        private bool _runTestAtPeakPressure;
        private bool _showNormDataFor_10_To_90_Percent_Range;
        private bool _showNormDataFor_5_To_95_Percent_Range;
        private string _normDataSetName;
        private int _startFrequency;
        private int _stopFrequency;
        private bool _saveAbsorbanceCurve;
        private AgeCategory _ageCategory;
        private string _saveDirectory;
        /// <summary>
        /// Filled by LoadSettingsFromXML and UdpatePredictorViewItem, and written one element per
        /// item by SaveSettingsToXML.
        /// </summary>
        private List<WBAPredictorViewItem> _predictorViewItemList;
        private bool _showWBAExamples;
        private bool _settingsJustChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        public WideBandAbsorbanceSettings()
        {
            _predictorViewItemList = new List<WBAPredictorViewItem>();

            // Starts as true for a new object. Nothing else in this class changes it; only callers
            // do, through SettingsJustChanged.
            _settingsJustChanged = true;

            Testtype = TestType.WBA;

            _runTestAtPeakPressure = false;
            _showNormDataFor_10_To_90_Percent_Range = true;
            _showNormDataFor_5_To_95_Percent_Range = false;
            _showWBAExamples = false;

            // Defaults for a fresh object. They differ from the loader's fallbacks: the save
            // directory falls back to "out\\" on load but starts empty here, and ShowWBAExamples
            // falls back to true on load but starts false here.
            _normDataSetName = "";
            _startFrequency = 100;
            _stopFrequency = 8000;
            _saveAbsorbanceCurve = false;
            _saveDirectory = "";
            _ageCategory = AgeCategory.Adults;
        }

        /// <summary>
        /// Get the population group
        /// </summary>
        /// <returns></returns>
        public override AgeCategory GetAgeCategory()
        {
            return _ageCategory;
        }

        /// <summary>
        /// Load the device data from an XML element as saved by SaveToXML.
        /// </summary>
        /// <param name="rootElement">element containing state information about this testset</param>
        public override void LoadFromXML(XmlElement rootElement)
        {
            // A null element leaves every field unchanged, including Testtype and testName.
            if (rootElement == null)
            {
                return;
            }

            // Parses the name of the first child element under TestType as the enum value, not its
            // inner text. Enum.Parse throws on a name that is not a TestType member. Testtype is
            // assigned before the check below, so it stays overwritten even when that check
            // throws.
            Testtype = (TestType)Enum.Parse(typeof(TestType), XmlHelper.SelectSingleNode(rootElement, "TestType").FirstChild.Name);

            // Both the root element's name and the parsed test type must match, otherwise loading
            // stops here before any settings are read.
            if (rootElement.Name != ToString() || Testtype != TestType.WBA)
            {
                throw new Exception("Invalid test file");
            }

            testName = XmlHelper.SelectSingleNode(rootElement, "Label").InnerText;

            // The settings live in a child element named after the test type, so a WBA file keeps
            // them under "WBA".
            XmlElement node = XmlHelper.SelectSingleNode(rootElement,
                Testtype.ToString());
            LoadSettingsFromXML(node);
        }

        /// <summary>
        /// Load the device data from an XML element as saved by SaveToXML.
        /// </summary>
        /// <param name="testTypeElement">element containing state information about this testset</param>
        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // These first values are read through SelectSingleNode and XmlConvert, with no
            // fallback passed. XmlConvert.ToBoolean accepts "true", "false", "1" or "0", and any
            // other text throws. The element names must match those written in SaveSettingsToXML,
            // spelling included.
            _runTestAtPeakPressure = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "SetPrimaryPumpToPeakPresure").InnerText);
            _showNormDataFor_10_To_90_Percent_Range = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "Show_NormData_10_To_90_Percent_Range").InnerText);
            _showNormDataFor_5_To_95_Percent_Range = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement, "Show_NormData_5_To_95_Percent_Range").InnerText);
            // Unlike the reads above, ReadValue is given a fallback, here true.
            _showWBAExamples = XmlHelper.ReadValue<bool>(testTypeElement, "ShowWBAExamples", true);
            _normDataSetName = XmlHelper.SelectSingleNode(testTypeElement, "NormDataSetName").InnerText;
            _startFrequency = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "StartFrequency").InnerText);
            _stopFrequency = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement, "StopFrequency").InnerText);

            // TestView Settings
            TestViewSettings.LoadFromXml(XmlHelper.SelectSingleNode(testTypeElement, "TestViewSettings"));

            // The curve, directory and age settings are read through ReadValue with fallbacks of
            // false, "out\\" and Adults.
            _saveAbsorbanceCurve = XmlHelper.ReadValue<bool>(testTypeElement, "SaveAbsorbanceCurve", false);
            _saveDirectory = XmlHelper.ReadValue<string>(testTypeElement, "SaveDirectory", "out\\");
            _ageCategory = XmlHelper.ReadValue<AgeCategory>(testTypeElement, "AgeCategory", AgeCategory.Adults);

            XmlElement predictorListNode = XmlHelper.SelectSingleNode(testTypeElement, "PredictorViewItemList");
            XmlNodeList nodeList = XmlHelper.SelectNodes(predictorListNode, "PredictorViewItem");

            // Items are appended without clearing the list first. Loading twice into the same
            // object therefore doubles every entry. Each item goes into whatever list the
            // PredictorViewItemList property currently returns.
            foreach (XmlElement node in nodeList)
            {
                WBAPredictorViewItem item = new WBAPredictorViewItem();
                // Per-item fallbacks: Age NotApplicable, Condition NONE, and Show and Print false.
                item.Age = XmlHelper.ReadValue<AgeCategory>(node, "Age", AgeCategory.NotApplicable);
                item.Condition = XmlHelper.ReadValue<WBCondition>(node, "Condition", WBCondition.NONE);
                item.Show = XmlHelper.ReadValue<bool>(node, "Show", false);
                item.Print = XmlHelper.ReadValue<bool>(node, "Print", false);
                PredictorViewItemList.Add(item);
            }
        }

        /// <summary>
        /// Save the data in this object to XML for a future LoadFromXML.
        /// </summary>
        /// <param name="parent">XmlElement to which the settings information will be appended</param>
        public override void SaveSettingsToXML(XmlElement parent)
        {
            // Each element name here must match what LoadSettingsFromXML reads, or a saved file
            // will not load back the same values.
            XmlHelper.WriteValue(parent, "SetPrimaryPumpToPeakPresure", _runTestAtPeakPressure);
            XmlHelper.WriteValue(parent, "Show_NormData_10_To_90_Percent_Range", _showNormDataFor_10_To_90_Percent_Range);
            XmlHelper.WriteValue(parent, "Show_NormData_5_To_95_Percent_Range", _showNormDataFor_5_To_95_Percent_Range);
            XmlHelper.WriteValue(parent, "ShowWBAExamples", _showWBAExamples);
            XmlHelper.WriteValue(parent, "NormDataSetName", _normDataSetName);
            XmlHelper.WriteValue(parent, "StartFrequency", _startFrequency);
            XmlHelper.WriteValue(parent, "StopFrequency", _stopFrequency);
            XmlHelper.WriteValue(parent, "SaveAbsorbanceCurve", _saveAbsorbanceCurve);
            XmlHelper.WriteValue(parent, "SaveDirectory", _saveDirectory);
            XmlHelper.WriteValue(parent, "AgeCategory", _ageCategory);
            // The list container is written even when the list is empty, so the loader still finds
            // a PredictorViewItemList element.
            XmlElement predictorListNode = XmlHelper.AddElement(parent, "PredictorViewItemList");
            foreach (WBAPredictorViewItem item in _predictorViewItemList)
            {
                XmlElement node = XmlHelper.AddElement(predictorListNode, "PredictorViewItem");
                XmlHelper.WriteValue(node, "Age", item.Age);
                XmlHelper.WriteValue(node, "Condition", item.Condition);
                XmlHelper.WriteValue(node, "Show", item.Show);
                XmlHelper.WriteValue(node, "Print", item.Print);
            }

            // TestView Settings
            TestViewSettings.SaveToXml(parent);
        }

        /// <summary>
        /// Returns the absolute form of the given directory. It returns an empty string when the
        /// input is null or empty, or when Path.GetFullPath throws, for example on a malformed
        /// path.
        /// </summary>
        private String GetFullPath(String directory)
        {
            String fullPath = "";

            if (!String.IsNullOrEmpty(directory))
            {
                try
                {
                    fullPath = Path.GetFullPath(directory);
                }
                catch (Exception)
                {
                    fullPath = "";
                }
            }

            return fullPath;
        }

        public bool RunTestAtPeakPressure
        {
            get { return _runTestAtPeakPressure; }
            set { _runTestAtPeakPressure = value; }
        }

        public bool ShowNormDataFor_10_To_90_Percent_Range
        {
            get { return _showNormDataFor_10_To_90_Percent_Range; }
            set { _showNormDataFor_10_To_90_Percent_Range = value; }
        }

        public bool ShowNormDataFor_5_To_95_Percent_Range
        {
            get { return _showNormDataFor_5_To_95_Percent_Range; }
            set { _showNormDataFor_5_To_95_Percent_Range = value; }
        }

        public string NormDataSetName
        {
            get { return _normDataSetName; }
            set { _normDataSetName = value; }
        }

        public int StartFrequency
        {
            get { return _startFrequency; }
            set { _startFrequency = value; }
        }

        public int StopFrequency
        {
            get { return _stopFrequency; }
            set { _stopFrequency = value; }
        }

        public bool SaveAbsorbanceCurve
        {
            get { return _saveAbsorbanceCurve; }
            set { _saveAbsorbanceCurve = value; }
        }

        public AgeCategory AgeCategory
        {
            get { return _ageCategory; }
            set { _ageCategory = value; }
        }

        public string SaveDirectory
        {
            get { return _saveDirectory; }
            set { _saveDirectory = value; }
        }

        /// <summary>
        /// The setter replaces the whole list. Later loads and updates then work on the new list
        /// object.
        /// </summary>
        public List<WBAPredictorViewItem> PredictorViewItemList
        {
            get { return _predictorViewItemList; }
            set { _predictorViewItemList = value; }
        }

        public bool ShowWBAExamples
        {
            get { return _showWBAExamples; }
            set { _showWBAExamples = value; }
        }

        /// <summary>
        /// True after construction, and changed only by callers.
        /// </summary>
        public bool SettingsJustChanged
        {
            get { return _settingsJustChanged; }
            set { _settingsJustChanged = value; }
        }

        /// <summary>
        /// Searches the list in order for the first item with the same age and condition and sets
        /// its Show flag, then stops. If no item matches, a new one is appended. For example,
        /// calling this with (Adults, c, true) on a list that already holds (Adults, c, false)
        /// flips that item's Show to true and leaves the count unchanged. Calling it with another
        /// condition adds one item.
        /// </summary>
        public void UdpatePredictorViewItem(AgeCategory age, WBCondition condition, bool show)
        {
            foreach (WBAPredictorViewItem item in _predictorViewItemList)
            {
                if (item.Age == age && item.Condition == condition)
                {
                    item.Show = show;
                    item.Condition = condition;
                    return;
                }
            }

            // The appended item has no Print value set here, so Print keeps whatever the
            // WBAPredictorViewItem constructor gives it.
            WBAPredictorViewItem itemToAdd = new WBAPredictorViewItem();
            itemToAdd.Age = age;
            itemToAdd.Condition = condition;
            itemToAdd.Show = show;
            _predictorViewItemList.Add(itemToAdd);
        }
    }
}
