/*
 * Holds the wide-band reflex test settings, fills them from an XML element and writes them back.
 * LoadFromXML checks that the root element and its test type match WBR, reads the test name, then
 * hands the test-type element to LoadSettingsFromXML. That method reads each scalar setting, the
 * nested advanced settings, every sub-test entry and the view settings. SaveSettingsToXML writes
 * the same values into a parent element in the same order, so a saved element can be loaded again.
 * Element names come from Constants.ExtractSparseValue keys, and the constructor's values stand
 * until a load replaces them.
 */
using System;
using System.Xml;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpCommon.Enums;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
    public class WideBandReflexSettings : ReflexSettings
    {
        /// <summary>
        /// Created in the constructor. Load and save call into it directly, so assigning null
        /// through the property makes both throw NullReferenceException.
        /// </summary>
        private WBReflexAdvancedSettings wbreflexAdvancedSettings;

        // The level step used at each step of the reflex test.
        // Default: 5
        private int levelIncrease;

        // The parameter to decide when to stop at the current frequency of the Reflex test
        private StopCriteria stopCriteria;

        // Determines if the number of testing frequencies can be reduced
        private bool reduceNumberOfGraphsPrinted;

        /// <summary>
        /// Assigned only through the TestStopCriteria property, both in the constructor and when
        /// loading.
        /// </summary>
        private TestStopCriteria testStopCriteria;

        // User intervene the stop or continue of the test
        private Confirmation confirmation;

        // Determines if the Ist Setting is displayed or not
        private bool isReflexTimeDomain;

        // Determines if the Waveform Acquisition Panel is displayed or not
        private bool showWaveformAcquisitionPanel;

        /// <summary>
        /// "Reflex Growth Mode"
        /// </summary>
        private bool isReflexGrowthMode;

        /// <summary>
        /// Stays Manual unless a load reads another value.
        /// </summary>
        private AgeCategory ageCategory;

        /// <summary>
        /// Testtype is set to WBR here, the same value LoadFromXML demands, so a fresh object and a
        /// loaded one agree on their type.
        /// </summary>
        public WideBandReflexSettings()
        {
            Testtype = TestType.WBR;
            wbreflexAdvancedSettings = new WBReflexAdvancedSettings();
            levelIncrease = 5;
            stopCriteria = StopCriteria.TypeASkipAndAdd;
            reduceNumberOfGraphsPrinted = true;
            TestStopCriteria = TestStopCriteria.StopTestAllLimiting;
            confirmation = Confirmation.StopTest;
            isReflexGrowthMode = true;
            showWaveformAcquisitionPanel = false;
            isReflexTimeDomain = true;
            ageCategory = AgeCategory.Manual;
        }

        /// <summary>
        /// Reads the test type and the test name from the root element,
        /// then the test specific settings
        /// </summary>
        public override void LoadFromXML(XmlElement rootElement)
        {
            // A null element leaves every setting unchanged instead of throwing.
            if (rootElement == null) return;
            // The test type is taken from the Name of the selected child node, not its text;
            // Enum.Parse throws if that name is not a TestType member.
            Testtype = (TestType)Enum.Parse(typeof(TestType), XmlHelper.SelectSingleNode(rootElement,
                Constants.ExtractSparseValue(19474)).Name);
            // Both the root element name and the parsed type must match, otherwise loading stops
            // before any test-specific setting is touched.
            if (rootElement.Name != Constants.ExtractSparseValue(19550) || Testtype != TestType.WBR)
            {
                throw new Exception(Constants.ExtractSparseValue(19562));
            }
            // Loading Test name
            testName = XmlHelper.SelectSingleNode(rootElement, Constants.ExtractSparseValue(19592)).InnerText;
            var testTypeElement = XmlHelper.SelectSingleNode(rootElement, Constants.ExtractSparseValue(19612));
            // Only after the checks pass is the test-type element handed on, so the settings are
            // read from that child, not from the root.
            LoadSettingsFromXML(testTypeElement);
        }

        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // XmlConvert.ToInt32 throws on empty or non-integer text. A throw here or at any later
            // read leaves the settings read before it already changed.
            levelIncrease = XmlConvert.ToInt32(XmlHelper.SelectSingleNode(testTypeElement,
                Constants.ExtractSparseValue(19688)).InnerText);
            // Enum.Parse matches the member name case-sensitively, which pairs with ToString in
            // SaveSettingsToXML writing that same name.
            TestStopCriteria = (TestStopCriteria)Enum.Parse(typeof(TestStopCriteria),
                XmlHelper.SelectSingleNode(testTypeElement, Constants.ExtractSparseValue(19718)).InnerText);
            stopCriteria = (StopCriteria)Enum.Parse(typeof(StopCriteria),
                XmlHelper.SelectSingleNode(testTypeElement, Constants.ExtractSparseValue(19754)).InnerText);
            // XmlConvert.ToBoolean accepts true, false, 1 or 0, and the save side writes true or
            // false.
            reduceNumberOfGraphsPrinted = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement,
                Constants.ExtractSparseValue(19782)).InnerText);
            isReflexGrowthMode = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement,
                Constants.ExtractSparseValue(19840)).InnerText);
            showWaveformAcquisitionPanel = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement,
                Constants.ExtractSparseValue(19880)).InnerText);
            isReflexTimeDomain = XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(testTypeElement,
                Constants.ExtractSparseValue(19940)).InnerText);
            // Unlike the reads above, these two go through ReadValue with an extra value argument;
            // for confirmation that value is AllowSkipAndContinue, not the constructor's StopTest.
            confirmation = XmlHelper.ReadValue(testTypeElement, Constants.ExtractSparseValue(19980),
                Confirmation.AllowSkipAndContinue);
            ageCategory = XmlHelper.ReadValue(testTypeElement, Constants.ExtractSparseValue(20008),
                AgeCategory.Manual);

            wbreflexAdvancedSettings.LoadFromXML(XmlHelper.SelectSingleNode(testTypeElement,
                Constants.ExtractSparseValue(20048)));

            // The list is cleared first so loading twice does not append a second copy of every
            // sub-test; zero matching nodes leaves it empty.
            subReflexSettingsList.Clear();
            XmlNodeList reflexSubTestTypeNode = XmlHelper.SelectNodes(testTypeElement,
                Constants.ExtractSparseValue(20100));
            foreach (XmlNode reflexSubTestType in reflexSubTestTypeNode)
            {
                var subReflexSettings = new SubReflexSettings();
                // Each node is cast to XmlElement, so a matched node of another kind would throw
                // InvalidCastException.
                subReflexSettings.LoadFromXML((XmlElement)reflexSubTestType);
                subReflexSettingsList.Add(subReflexSettings);
            }

            TestViewSettings.LoadFromXml(XmlHelper.SelectSingleNode(testTypeElement, Constants.ExtractSparseValue(20122)));

        }
        /// <summary>
        /// Writes only the test-specific children into parent; the root element name and test name
        /// checked by LoadFromXML are not written by this method.
        /// </summary>
        public override void SaveSettingsToXML(XmlElement parent)
        {
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20142),
                XmlConvert.ToString(levelIncrease));
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20172),
                TestStopCriteria.ToString());
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20208), stopCriteria.ToString());
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20236),
                XmlConvert.ToString(reduceNumberOfGraphsPrinted));
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20294),
                XmlConvert.ToString(isReflexGrowthMode));
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20334),
                XmlConvert.ToString(showWaveformAcquisitionPanel));
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20394),
                XmlConvert.ToString(isReflexTimeDomain));
            XmlHelper.AddElement(parent, Constants.ExtractSparseValue(20434), confirmation.ToString());
            XmlHelper.WriteValue(parent, Constants.ExtractSparseValue(20462), ageCategory);
            // Each nested object appends its own element to parent, and sub-tests are written in
            // list order, which is the order a later load rebuilds them in.
            wbreflexAdvancedSettings.SaveToXML(parent);

            foreach (SubReflexSettings subSettings in subReflexSettingsList)
            {
                subSettings.SaveToXML(parent);
            }
            TestViewSettings.SaveToXml(parent);
        }

        /// <summary>
        /// The properties pass values straight through with no range checks; LevelIncrease accepts
        /// zero or a negative number unchanged, and such a value is saved as is.
        /// </summary>
        public int LevelIncrease
        {
            get { return levelIncrease; }
            set { levelIncrease = value; }
        }

        /// <summary>
        /// Despite the similar names, this maps to the stopCriteria field, not to TestStopCriteria.
        /// </summary>
        public StopCriteria Stopcriteria
        {
            get { return stopCriteria; }
            set { stopCriteria = value; }
        }

        public WBReflexAdvancedSettings WbreflexAdvancedSettings
        {
            get { return wbreflexAdvancedSettings; }
            set { wbreflexAdvancedSettings = value; }
        }

        public bool ReduceNumberOfGraphsPrinted
        {
            get { return reduceNumberOfGraphsPrinted; }
            set { reduceNumberOfGraphsPrinted = value; }
        }

        public TestStopCriteria TestStopCriteria
        {
            get { return testStopCriteria; }
            set { testStopCriteria = value; }
        }

        public Confirmation Confirmation
        {
            get { return confirmation; }
            set { confirmation = value; }
        }

        public bool ISReflexTimeDomain
        {
            get { return isReflexTimeDomain; }
            set { isReflexTimeDomain = value; }
        }

        public bool ShowWaveformAcquisitionPanel
        {
            get { return showWaveformAcquisitionPanel; }
            set { showWaveformAcquisitionPanel = value; }
        }

        public bool IsReflexGrowthMode
        {
            get { return isReflexGrowthMode; }
            set { isReflexGrowthMode = value; }
        }

        public AgeCategory AgeCategory
        {
            get { return ageCategory; }
            set { ageCategory = value; }
        }
    }
}
