/*
 * Holds display options for the WBT absorbance sub-test and implements the TestSettings load and
 * save hooks for them. LoadFromXML ignores a null element and otherwise hands it to
 * LoadSettingsFromXML. SaveToXML likewise delegates to SaveSettingsToXML and returns the same
 * parent it was given. Values are written as flat children directly under the parent, with no
 * wrapping element and no element-name check on load. Seven of the nine fields take part in this
 * round trip, and the two frequency bounds are held only in memory.
 */
using System.Xml;
using ZenveNo.XmlTools;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
    public class WbtSubAbsorbanceSettings : TestSettings
    {
        private bool showResultAtPeakPressure;
        private bool showAbsorbanceGraph;
        private bool showNormData10To90;
        private bool showNormData5To95;
        private bool showWBAExamples;
        private string normDataSetName;

        /// <summary>
        /// Start and stop frequency default to 226 and 8000, and the XML methods neither read nor
        /// write them. A loaded instance therefore keeps whatever values the constructor or code
        /// assigned.
        /// </summary>
        private int startFrequency;
        private int stopFrequency;
        private bool showOverlayGraph;

        public WbtSubAbsorbanceSettings()
        {
            showResultAtPeakPressure = true;
            showAbsorbanceGraph = true;
            showNormData10To90 = true;
            showNormData5To95 = false;
            showWBAExamples = false;
            // The name starts as an empty string rather than null, so SaveSettingsToXML can call
            // ToString on it for a new instance.
            normDataSetName = "";
            startFrequency = 226;
            stopFrequency = 8000;
            showOverlayGraph = true;
        }

        public override void LoadFromXML(XmlElement rootElement)
        {
            if (rootElement == null) { return; }
            LoadSettingsFromXML(rootElement);
        }

        public override void LoadSettingsFromXML(XmlElement wbtSubAbsorbanceSetting)
        {
            // For most keys the third argument of each ReadValue call mirrors the constructor
            // value. ShowOverlayGraph is passed false and ShowWBAExamples true, the reverse of
            // their constructor values.
            this.ShowResultAtPeakPressure = XmlHelper.ReadValue<bool>(wbtSubAbsorbanceSetting, "ShowResultAtPeakPressure", true);
            this.ShowAbsorbanceGraph = XmlHelper.ReadValue<bool>(wbtSubAbsorbanceSetting, "ShowAbsorbanceGraph", true);
            this.ShowOverlayGraph = XmlHelper.ReadValue<bool>(wbtSubAbsorbanceSetting, "ShowOverlayGraph", false);
            this.ShowNormDataFor_10_To_90_Percent_Range = XmlHelper.ReadValue<bool>(wbtSubAbsorbanceSetting, "ShowNormDataFor_10_To_90_Percent_Range", true);
            this.ShowNormDataFor_5_To_95_Percent_Range = XmlHelper.ReadValue<bool>(wbtSubAbsorbanceSetting, "ShowNormDataFor_5_To_95_Percent_Range", false);
            this.ShowWBAExamples = XmlHelper.ReadValue<bool>(wbtSubAbsorbanceSetting, "ShowWBAExamples", true);
            this.NormDataSetName = XmlHelper.ReadValue<string>(wbtSubAbsorbanceSetting, "NormDataSetName", "");
        }

        /// <summary>
        /// No child element is created here, so the returned element is the caller's own parent,
        /// now holding the seven values.
        /// </summary>
        public override XmlElement SaveToXML(XmlElement parent)
        {
            SaveSettingsToXML(parent);
            return parent;
        }

        public override void SaveSettingsToXML(XmlElement parent)
        {
            // XmlConvert.ToString writes booleans as lowercase true or false. Each element name
            // here must stay identical to its key in LoadSettingsFromXML for the values to load
            // back.
            XmlHelper.AddElement(parent, "ShowResultAtPeakPressure", XmlConvert.ToString(showResultAtPeakPressure));
            XmlHelper.AddElement(parent, "ShowAbsorbanceGraph", XmlConvert.ToString(showAbsorbanceGraph));
            XmlHelper.AddElement(parent, "ShowOverlayGraph", XmlConvert.ToString(showOverlayGraph));
            XmlHelper.AddElement(parent, "ShowNormDataFor_10_To_90_Percent_Range", XmlConvert.ToString(showNormData10To90));
            XmlHelper.AddElement(parent, "ShowNormDataFor_5_To_95_Percent_Range", XmlConvert.ToString(showNormData5To95));
            XmlHelper.AddElement(parent, "ShowWBAExamples", XmlConvert.ToString(showWBAExamples));
            // ToString on a string returns the same text, so the set name is written as it is. A
            // name set to null through the property throws NullReferenceException here.
            XmlHelper.AddElement(parent, "NormDataSetName", normDataSetName.ToString());
        }

        public bool ShowResultAtPeakPressure
        {
            get
            {
                return this.showResultAtPeakPressure;
            }
            set
            {
                this.showResultAtPeakPressure = value;
            }
        }

        public bool ShowAbsorbanceGraph
        {
            get
            {
                return this.showAbsorbanceGraph;
            }
            set
            {
                this.showAbsorbanceGraph = value;
            }
        }

        public bool ShowNormDataFor_10_To_90_Percent_Range
        {
            get
            {
                return this.showNormData10To90;
            }
            set
            {
                this.showNormData10To90 = value;
            }
        }

        public bool ShowNormDataFor_5_To_95_Percent_Range
        {
            get
            {
                return this.showNormData5To95;
            }
            set
            {
                this.showNormData5To95 = value;
            }
        }

        public bool ShowWBAExamples
        {
            get
            {
                return this.showWBAExamples;
            }
            set
            {
                this.showWBAExamples = value;
            }
        }

        public bool ShowOverlayGraph
        {
            get
            {
                return this.showOverlayGraph;
            }
            set
            {
                this.showOverlayGraph = value;
            }
        }

        public string NormDataSetName
        {
            get
            {
                return this.normDataSetName;
            }
            set
            {
                this.normDataSetName = value;
            }
        }

        /// <summary>
        /// The setters accept any value, and nothing keeps StartFrequency below StopFrequency.
        /// </summary>
        public int StartFrequency
        {
            get
            {
                return this.startFrequency;
            }
            set
            {
                this.startFrequency = value;
            }
        }

        public int StopFrequency
        {
            get
            {
                return this.stopFrequency;
            }
            set
            {
                this.stopFrequency = value;
            }
        }
    }
}
