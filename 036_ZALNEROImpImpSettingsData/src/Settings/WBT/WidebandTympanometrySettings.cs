/*
 * Holds the wideband tympanometry test settings and moves them to and from XML. The constructor
 * sets defaults for pressures, pump speed, the three single-frequency tympanograms, the two
 * normative boxes, the two absorbance sub-settings and the 3D view. LoadFromXML checks that the
 * root element is a WBT test, reads its name and hands the TestTypeSettings child to
 * LoadSettingsFromXML. SaveSettingsToXML writes the same keys in the same layout. The two
 * normative boxes and the two absorbance sub-settings are stored as repeated sibling elements, so
 * save and load pair them by position.
 */
using System;
using System.Linq;
using System.Xml;
using ZALNERO.Imp.ImpCommon;
using ZenveNo.XmlTools;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.Imp.ImpCommon.Enums;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
	public class WideBandTympanometrySettings : TestSettings
	{
		/// <summary>
		/// Builds a settings object that is usable without any XML. The 226 Hz and 1000 Hz
		/// normative boxes share the same pressure (-100 to 50) and volume (0.5 to 2) limits, and
		/// only the 226 Hz box starts visible. The two absorbance sub-settings start with opposite
		/// graph visibility.
		/// </summary>
		public WideBandTympanometrySettings()
		{
			// Sets the lastDatasetChange backing field through the property.
			SettingsJustChanged = true;

			Testtype = TestType.WBT;

			show_first_tymp = true;

            show_second_tymp = true;

            show_third_tymp = true;

            frequency_first_tymp = WBTSingleTympFrequency._226;

            frequency_second_tymp = WBTSingleTympFrequency._1000;

            frequency_third_tymp = WBTSingleTympFrequency._6000;

            NormativeDatasetFor_First_Tymp = FilePathConstants.strFolderWithWbtNormalisationData + @"\Infanti-226 WIDE.DAT";

            _WbtDefaultView = WBTDefaultView.Combined;

            _pumpSpeed = PumpSpeed.Normal;

            startPressure = 200;

            stopPressure = -400;

            manualModeMinPressure = -600;

            manualModeMaxPressure = 400;

            save3DTCurve = false;

            // GetFullPath(".") resolves against the process working directory at construction
            // time, so the default depends on where the program was started.
            SaveDirectory = System.IO.Path.GetFullPath(".");
            
            normativeBoxSettings226Hz = new NormativeBoxSettings();
            
            normativeBoxSettings1000Hz = new NormativeBoxSettings();
            

            wideBandTympanometrySettings_1 = new WbtSubAbsorbanceSettings();

            wideBandTympanometrySettings_2 = new WbtSubAbsorbanceSettings();

            wideBandTympanometrySettings_1.ShowAbsorbanceGraph = false;

            wideBandTympanometrySettings_1.ShowOverlayGraph = false;

            wideBandTympanometrySettings_2.ShowResultAtPeakPressure = false;

            wideBandTympanometrySettings_2.ShowAbsorbanceGraph = true;

            showWithMultiColor = true;

            _ViewingMode = ViewingMode.Front;

            spinAngle = 4.02;
            
            flipAngle = 0.36;
            
            zoomValue = 1.0;

            _AgeCategory = AgeCategory.Adults; 
            
            gradient = Gradient.blue_cloud;

			// These limits are set after both NormativeBoxSettings objects exist, because
			// assigning them earlier would dereference null fields.
			normativeBoxSettings226Hz.NormativeBoxMaxPressure = 50;
            normativeBoxSettings226Hz.NormativeBoxMinPRessure = -100;
            normativeBoxSettings226Hz.NormativeBoxMaxVolume = 2;
            normativeBoxSettings226Hz.NormativeBoxMinVolume = 0.5;
            normativeBoxSettings226Hz.NormativeBoxVisable = true;
           
            normativeBoxSettings1000Hz.NormativeBoxMaxPressure = 50;
            normativeBoxSettings1000Hz.NormativeBoxMinPRessure = -100;
            normativeBoxSettings1000Hz.NormativeBoxMaxVolume = 2;
            normativeBoxSettings1000Hz.NormativeBoxMinVolume = 0.5;
            normativeBoxSettings1000Hz.NormativeBoxVisable = false;
		}

        /// <summary>
        /// Returns the same field as the AgeCategory property.
        /// </summary>
        public override AgeCategory GetAgeCategory()
        {
            return _AgeCategory;
        }

        /// <summary>
        /// Does nothing on a null root and leaves every field unchanged. Otherwise the test type
        /// comes from the Name of the element under Test_Info/TestType, not from its text. For
        /// example, &lt;TestType&gt;&lt;WBT/&gt;&lt;/TestType&gt; parses to TestType.WBT.
        /// Enum.Parse throws if that name is not a TestType member.
        /// </summary>
        public override void LoadFromXML(XmlElement rootElement)
        {
            if (rootElement == null)
            {
                return;
            }

            // Testtype is assigned before the check below, so it keeps the parsed value even when
            // the exception is thrown.
            Testtype = (TestType)Enum.Parse(typeof(TestType), XmlHelper.SelectSingleNode(rootElement, "Test_Info/TestType").Name);

            // The root element name and the parsed type must both be WBT. A WBT child under a root
            // with another name is still rejected.
            if (rootElement.Name != "WBT" || Testtype != TestType.WBT)
            {
                throw new System.Exception("Loading WBT settings : Wrong Test type");
            }

            testName = XmlHelper.SelectSingleNode(rootElement, "Test_Info/TestName").InnerText;


            XmlElement testTypeElement = XmlHelper.SelectSingleNode(rootElement, "TestTypeSettings");
            LoadSettingsFromXML(testTypeElement);
        }

        /// <summary>
        /// Reads each value by key, using the fallback when the key is absent. Several fallbacks
        /// differ from the constructor defaults. For example, a missing startPressure gives -200
        /// where the constructor sets 200, and a missing _pumpSpeed gives Fast instead of Normal.
        /// Keys must match those in SaveSettingsToXML exactly, including the underscore prefixes.
        /// </summary>
        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            _pumpSpeed = XmlHelper.ReadValue<PumpSpeed>(testTypeElement,"_pumpSpeed",PumpSpeed.Fast);

            startPressure = XmlHelper.ReadValue<int>(testTypeElement,"startPressure",-200);

            stopPressure = XmlHelper.ReadValue<int>(testTypeElement,"stopPressure",200);

            manualModeMinPressure = XmlHelper.ReadValue<int>(testTypeElement,"manualModeMinPressure",-200);

            manualModeMaxPressure = XmlHelper.ReadValue<int>(testTypeElement,"manualModeMaxPressure",200);

            save3DTCurve = XmlHelper.ReadValue<bool>(testTypeElement, "save3DTCurve", false);
            
            SaveDirectory = XmlHelper.ReadValue<string>(testTypeElement,"SaveDirectory", System.IO.Path.GetFullPath("."));

            _WbtDefaultView = XmlHelper.ReadValue<WBTDefaultView>(testTypeElement,"_wbtDefaultView",WBTDefaultView.Combined);

            _AgeCategory = XmlHelper.ReadValue<AgeCategory>(testTypeElement,"_ageCategory", AgeCategory.Adults);

			gradient = XmlHelper.ReadValue<Gradient>(testTypeElement, "_gradient", Gradient.blue_cloud);

			showWithMultiColor = XmlHelper.ReadValue<bool>(testTypeElement,"showWithMultiColor", false);

            show_first_tymp = XmlHelper.ReadValue<bool>(testTypeElement,"show_first_tymp", true);

            show_second_tymp = XmlHelper.ReadValue<bool>(testTypeElement,"show_second_tymp", true);

            show_third_tymp = XmlHelper.ReadValue<bool>(testTypeElement,"show_third_tymp", true);

            frequency_first_tymp = XmlHelper.ReadValue<WBTSingleTympFrequency>(testTypeElement,"_frequency_first_tymp",WBTSingleTympFrequency._226);

            frequency_second_tymp = XmlHelper.ReadValue<WBTSingleTympFrequency>(testTypeElement,"_frequency_second_tymp",WBTSingleTympFrequency._1000);

            frequency_third_tymp = XmlHelper.ReadValue<WBTSingleTympFrequency>(testTypeElement,"_frequency_third_tymp",WBTSingleTympFrequency._6000);

            // Unlike the surrounding reads, this one has no fallback value and takes InnerText
            // from the selected node directly.
            NormativeDatasetFor_First_Tymp = XmlHelper.SelectSingleNode(testTypeElement,"NormativeDatasetFor_First_Tymp").InnerText;

            XmlElement normativeBoxSettings = XmlHelper.SelectSingleNode(testTypeElement,"NormativeBoxSettings");

            XmlNodeList normativeBoxSettingsList = XmlHelper.SelectNodes(normativeBoxSettings,"NormativeBoxSettingsFor");


            // SaveSettingsToXML writes the 226 Hz box first and the 1000 Hz box second, so index 0
            // and index 1 map to them by order alone. A box with no matching element keeps its
            // current values.
            if (0 < normativeBoxSettingsList.Count)
            {
                normativeBoxSettings226Hz.LoadFromXML((XmlElement)normativeBoxSettingsList[0]);	
            }


            // With a single NormativeBoxSettingsFor element, only the 226 Hz box is reloaded.
            if (1 < normativeBoxSettingsList.Count)
            {
                normativeBoxSettings1000Hz.LoadFromXML((XmlElement)normativeBoxSettingsList[1]);	
            }


            XmlElement absorbanceGraphSetings = XmlHelper.SelectSingleNode(testTypeElement, "AbsorbanceGraphSettings");

            XmlNodeList absorbanceGraphSetingsList = XmlHelper.SelectNodes(absorbanceGraphSetings, "AbsorbanceGraphSettingsOfWBT");

            // The absorbance sub-settings follow the same positional rule: the first
            // AbsorbanceGraphSettingsOfWBT element goes to sub-settings 1 and the second to
            // sub-settings 2.
            if (0 < absorbanceGraphSetingsList.Count)
            {
                wideBandTympanometrySettings_1 .LoadFromXML((XmlElement)absorbanceGraphSetingsList[0]);	
            }


            if (1 < absorbanceGraphSetingsList.Count)
            {
                wideBandTympanometrySettings_2.LoadFromXML((XmlElement)absorbanceGraphSetingsList[1]);	
            }

            _ViewingMode = XmlHelper.ReadValue<ViewingMode>(testTypeElement,"_viewingMode", ViewingMode.Front);
	
			spinAngle = XmlHelper.ReadValue<double>(testTypeElement,"spinAngle",4.02);

			flipAngle = XmlHelper.ReadValue<double>(testTypeElement,"flipAngle", 0.36);

			zoomValue = XmlHelper.ReadValue<double>(testTypeElement,"zoomValue", 1.0);
				

			// The view settings are read from a TestView child of the same TestTypeSettings
			// element.
			TestViewSettings.LoadFromXml(XmlHelper.SelectSingleNode(testTypeElement,"TestView"));
		}

        /// <summary>
        /// Writes the fields under the keys LoadSettingsFromXML reads, with the grouped objects as
        /// child elements. Changing a key name or the order of the repeated child elements breaks
        /// loading of files written earlier.
        /// </summary>
        public override void SaveSettingsToXML(XmlElement parent)
        {
            XmlHelper.WriteValue(parent,"_pumpSpeed",_pumpSpeed);

            XmlHelper.WriteValue(parent,"startPressure",startPressure);

            XmlHelper.WriteValue(parent,"stopPressure",stopPressure);

            XmlHelper.WriteValue(parent,"manualModeMinPressure",manualModeMinPressure);

            XmlHelper.WriteValue(parent,"manualModeMaxPressure",manualModeMaxPressure);

            XmlHelper.WriteValue(parent,"save3DTCurve",save3DTCurve);

            XmlHelper.WriteValue(parent,"SaveDirectory",SaveDirectory);

            XmlHelper.WriteValue(parent,"_wbtDefaultView", _WbtDefaultView);

            XmlHelper.WriteValue(parent,"_ageCategory", _AgeCategory);

			XmlHelper.WriteValue(parent, "_gradient", gradient);

			XmlHelper.WriteValue(parent, "showWithMultiColor", showWithMultiColor);

            XmlHelper.WriteValue(parent, "show_first_tymp", show_first_tymp);

            XmlHelper.WriteValue(parent, "show_second_tymp", show_second_tymp);

            XmlHelper.WriteValue(parent, "show_third_tymp", show_third_tymp);

            XmlHelper.WriteValue(parent, "_frequency_first_tymp", frequency_first_tymp);

            XmlHelper.WriteValue(parent, "_frequency_second_tymp", frequency_second_tymp);

            XmlHelper.WriteValue(parent, "_frequency_third_tymp", frequency_third_tymp);

            XmlHelper.WriteValue(parent,"NormativeDatasetFor_First_Tymp", NormativeDatasetFor_First_Tymp);
			

			// Both boxes go into one NormativeBoxSettings container as two NormativeBoxSettingsFor
			// siblings. Their order carries the 226 Hz versus 1000 Hz meaning.
			XmlElement normativeBoxSetting = XmlHelper.AddElement(parent,"NormativeBoxSettings");

            XmlElement normativeBoxSettingList = XmlHelper.AddElement(normativeBoxSetting,"NormativeBoxSettingsFor");

            normativeBoxSettings226Hz.SaveToXML(normativeBoxSettingList);


            XmlElement normativeBoxSetting2 = XmlHelper.AddElement(normativeBoxSetting,"NormativeBoxSettingsFor");

            normativeBoxSettings1000Hz.SaveToXML(normativeBoxSetting2);


            // Sub-settings 1 is written before sub-settings 2, which matches the index order used
            // on load.
            XmlElement absorbanceGraphSettings = XmlHelper.AddElement(parent, "AbsorbanceGraphSettings");

            XmlElement absorbanceGraphSetting_2 = XmlHelper.AddElement(absorbanceGraphSettings, "AbsorbanceGraphSettingsOfWBT");

            wideBandTympanometrySettings_1.SaveToXML(absorbanceGraphSetting_2);

            XmlElement absorbanceGraphSetting_3 = XmlHelper.AddElement(absorbanceGraphSettings, "AbsorbanceGraphSettingsOfWBT");

            wideBandTympanometrySettings_2.SaveToXML(absorbanceGraphSetting_3);

            XmlHelper.WriteValue(parent,"_viewingMode", this._ViewingMode);
		
			XmlHelper.WriteValue(parent,"spinAngle", this.spinAngle);	
		
			XmlHelper.WriteValue(parent,"flipAngle", this.flipAngle);
		
			XmlHelper.WriteValue(parent, "zoomValue", this.zoomValue);
		
			
			// TestViewSettings writes into the same parent element that LoadSettingsFromXML later
			// searches for a TestView child.
			TestViewSettings.SaveToXml(parent);
        }

        /// <summary>
        /// Returns the absolute form of the given directory. Returns an empty string when the input
        /// is null or empty, or when GetFullPath throws, for example on illegal path characters.
        /// Callers therefore get an empty string instead of an exception.
        /// </summary>
        private string EnsurePathValid(string newDirectory)
        {
            string validPath = "";

            if (!string.IsNullOrEmpty(newDirectory))
            {
                try
                {
                    validPath = System.IO.Path.GetFullPath(newDirectory);
                }
                catch (System.Exception)
                {
                    validPath = "";
                }
            }
            return validPath;
        }

        public int StartPressure
        {
            get { return startPressure; }
            set { startPressure = value; }
        }

        public int StopPressure
        {
            get { return stopPressure; }
            set { stopPressure = value; }
        }

        public PumpSpeed PumpSpeed
        {
            get { return _pumpSpeed; }
            set { _pumpSpeed = value; }
        }

        public int ManualModeMinPressure
        {
            get { return manualModeMinPressure; }
            set { manualModeMinPressure = value; }
        }

        public int ManualModeMaxPressure
        {
            get { return manualModeMaxPressure; }
            set { manualModeMaxPressure = value; }
        }

        public bool Save3DTCurve
        {
            get { return save3DTCurve; }
            set { save3DTCurve = value; }
        }

        /// <summary>
        /// Stores the value as given, with no path normalisation in the setter.
        /// </summary>
        public string SaveDirectory
        {
            get { return saveDirectory; }
            set { saveDirectory = value; }
        }

        /// <summary>
        /// Replacing this object swaps the instance that later loads and saves use. Setting it to
        /// null would make LoadSettingsFromXML and SaveSettingsToXML dereference null.
        /// </summary>
        public NormativeBoxSettings NormativeBoxSettings226Hz
        {
            get { return normativeBoxSettings226Hz; }
            set { normativeBoxSettings226Hz = value; }
        }

        public NormativeBoxSettings NormativeBoxSettings1000Hz
        {
            get { return normativeBoxSettings1000Hz; }
            set { normativeBoxSettings1000Hz = value; }
        }

        /// <summary>
        /// Wraps show_first_tymp, which is saved under the show_first_tymp key.
        /// </summary>
        public bool Show_First_Tymp1
        {
            get { return show_first_tymp; }
            set { show_first_tymp = value; }
        }

        public bool Show_Second_Tymp1
        {
            get { return show_second_tymp; }
            set { show_second_tymp = value; }
        }

        public bool Show_third_Tymp1
        {
            get { return show_third_tymp; }
            set { show_third_tymp = value; }
        }

		public bool ShowWithMultiColor
        {
            get { return showWithMultiColor; }
            set { showWithMultiColor = value; }
        }

		/// <summary>
		/// Backed by lastDatasetChange. In this class it is set to true only in the constructor.
		/// </summary>
		public bool SettingsJustChanged
		{
			get { return lastDatasetChange; }
			set { lastDatasetChange = value; }
		}

        public WBTSingleTympFrequency Frequency_First_Tymp
        {
            get { return frequency_first_tymp; }
            set { frequency_first_tymp = value; }
        }

        public WBTSingleTympFrequency Frequency_Second_Tymp
        {
            get { return frequency_second_tymp; }
            set { frequency_second_tymp = value; }
        }

        public WBTSingleTympFrequency Frequency_third_Tymp
        {
            get { return frequency_third_tymp; }
            set { frequency_third_tymp = value; }
        }

		/// <summary>
		/// The default is a file path built from the normalisation data folder constant. On load
		/// the value is replaced with the stored text as it stands.
		/// </summary>
		public string NormativeDatasetFor_First_Tymp
        {
            get { return normativeDatasetFor_First_Tymp; }
            set { normativeDatasetFor_First_Tymp = value; }
        }

        public WBTDefaultView WbtDefaultView
        {
            get { return _WbtDefaultView; }
            set { _WbtDefaultView = value; }
        }

		public Gradient Gradient
		{
			get { return gradient; }
			set { gradient = value; }
		}

        /// <summary>
        /// Sub-settings 1 is written and read first among the AbsorbanceGraphSettingsOfWBT
        /// elements.
        /// </summary>
        public WbtSubAbsorbanceSettings WbtSubAbsorbanceSettings_1
        {
            get { return wideBandTympanometrySettings_1; }
            set { wideBandTympanometrySettings_1 = value; }
        }

        public WbtSubAbsorbanceSettings WbtSubAbsorbanceSettings_2
        {
            get { return wideBandTympanometrySettings_2; }
            set { wideBandTympanometrySettings_2 = value; }
        }

        public ViewingMode ViewingMode
        {
            get { return _ViewingMode; }
            set { _ViewingMode = value; }
        }

        /// <summary>
        /// Spin, flip and zoom are saved and restored with the same defaults the constructor uses
        /// (4.02, 0.36 and 1.0).
        /// </summary>
        public double SpinAngle
        {
            get { return spinAngle; }
            set { spinAngle = value; }
        }

        public double FlipAngle
        {
            get { return flipAngle; }
            set { flipAngle = value; }
        }

        public double ZoomValue
        {
            get { return zoomValue; }
            set { zoomValue = value; }
        }

        public AgeCategory AgeCategory
        {
            get { return _AgeCategory; }
            set { _AgeCategory = value; }
        }

        bool show_first_tymp;

        bool show_second_tymp;

        bool show_third_tymp;

        /// <summary>
        /// Holds the value exposed as SettingsJustChanged. It is not written to or read from XML.
        /// </summary>
        bool lastDatasetChange;

        /// <summary>
        /// The three tymp frequency fields are saved under keys with a leading underscore, for
        /// example _frequency_first_tymp.
        /// </summary>
        WBTSingleTympFrequency frequency_first_tymp;

        WBTSingleTympFrequency frequency_second_tymp;

        WBTSingleTympFrequency frequency_third_tymp;

        string normativeDatasetFor_First_Tymp;

        WBTDefaultView _WbtDefaultView;

        /// <summary>
        /// startPressure and stopPressure are plain ints, and nothing here checks their order
        /// against each other or against the manual-mode limits.
        /// </summary>
        int startPressure;

        int stopPressure;

        PumpSpeed _pumpSpeed;

        int manualModeMinPressure;

        int manualModeMaxPressure;

        bool save3DTCurve;

        string saveDirectory;

        NormativeBoxSettings normativeBoxSettings226Hz;

        NormativeBoxSettings normativeBoxSettings1000Hz;

        WbtSubAbsorbanceSettings wideBandTympanometrySettings_1;

        WbtSubAbsorbanceSettings wideBandTympanometrySettings_2;

        bool showWithMultiColor;

        /// <summary>
        /// This public field and clearManualTest are neither saved nor loaded. They keep their
        /// false initial value until other code changes them.
        /// </summary>
        public bool isRecording = false;

        public bool clearManualTest = false;

        ViewingMode _ViewingMode;

        double spinAngle;

        double flipAngle;

        double zoomValue;

        /// <summary>
        /// Shared by GetAgeCategory and the AgeCategory property, and persisted under the
        /// _ageCategory key.
        /// </summary>
        AgeCategory _AgeCategory;

		/// <summary>
		/// Persisted under the _gradient key, which defaults to blue_cloud both here and on load.
		/// </summary>
		Gradient gradient;
	}
}
