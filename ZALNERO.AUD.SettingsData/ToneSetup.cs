using System.Collections.Generic;
using System.Xml.Serialization;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The pure-tone test's setup: the frequencies tested, the start level and the masking rule.
    /// </summary>
    public class ToneSetup : TestSetup
    {
        public ToneSetup()
            : base(TestType.Tone)
        {
            Frequencies = new[] { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
            StartFrequency = 1000;
            StartIntensity = 30;
            InterauralAttenuationAir = 40;
            InterauralAttenuationInsert = 55;
            InterauralAttenuationBone = 0;
            MaskingOffset = 10;
            MeasurementTypes = SubMeasurementTypes.HL;
            ToneAudiometriHLMCL = new List<int> { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
            ToneAudiometriUCL = new List<int> { 250, 500, 1000, 2000, 4000 };
            FletcherFrequencies = new List<int> { 500, 1000, 2000 };
            ClassificationsAreasList = new List<ClassificationArea>();
            PhonemesSoundOverlay = new PhonemesSoundOverlaySetup();
            MaskingTypes = Masking.AC | Masking.BC;
        }

        /// <summary>
        /// The kind of threshold the tone test measures (HL, MCL or UCL).
        /// </summary>
        public SubMeasurementTypes MeasurementTypes { get; set; }

        /// <summary>
        /// The frequencies of the HL and MCL measurements, in ascending order.
        /// </summary>
        [XmlIgnore]
        public List<int> ToneAudiometriHLMCL { get; set; }

        /// <summary>
        /// ToneAudiometriHLMCL as stored: a loaded list replaces the default one (the serializer adds to a list).
        /// </summary>
        [XmlArray("ToneAudiometriHLMCL")]
        public int[] ToneAudiometriHLMCLStored
        {
            get { return ToneAudiometriHLMCL.ToArray(); }
            set { ToneAudiometriHLMCL = new List<int>(value); }
        }

        /// <summary>
        /// The frequencies of the UCL measurement, in ascending order.
        /// </summary>
        [XmlIgnore]
        public List<int> ToneAudiometriUCL { get; set; }

        /// <summary>
        /// ToneAudiometriUCL as stored: a loaded list replaces the default one (the serializer adds to a list).
        /// </summary>
        [XmlArray("ToneAudiometriUCL")]
        public int[] ToneAudiometriUCLStored
        {
            get { return ToneAudiometriUCL.ToArray(); }
            set { ToneAudiometriUCL = new List<int>(value); }
        }

        /// <summary>
        /// True when only the protocol's frequencies are offered and shown.
        /// </summary>
        public bool HideUnselectedFrequencies { get; set; }

        /// <summary>
        /// The frequencies whose thresholds the pure-tone average (Fletcher index) is taken of.
        /// </summary>
        [XmlIgnore]
        public List<int> FletcherFrequencies { get; set; }

        /// <summary>
        /// FletcherFrequencies as stored: a loaded list replaces the default one (the serializer adds to a list).
        /// </summary>
        [XmlArray("FletcherFrequencies")]
        public int[] FletcherFrequenciesStored
        {
            get { return FletcherFrequencies.ToArray(); }
            set { FletcherFrequencies = new List<int>(value); }
        }

        public bool ShowFletcherIndexOnAudiogram { get; set; }

        public bool ShowCPTAMAindexOnAudiogram { get; set; }

        /// <summary>
        /// True when a point with a masked threshold shows that one only.
        /// </summary>
        public bool ShowOnlyMaskedThresholdsToggel { get; set; }

        /// <summary>
        /// The protocol's own speech banana; null for the default one.
        /// </summary>
        public SpeechBananaSetup SpeechBananaData { get; set; }

        public List<ClassificationArea> ClassificationsAreasList { get; set; }

        /// <summary>
        /// True when masked thresholds are stored as a curve of their own.
        /// </summary>
        public bool StoreMaskedThresholdsInSeperateCurve { get; set; }

        /// <summary>
        /// True when the masking level is shown with each stored threshold.
        /// </summary>
        public bool StoreMaskingInformationOnScreen { get; set; }

        /// <summary>
        /// The conductions whose masking levels are kept and shown.
        /// </summary>
        public Masking MaskingTypes { get; set; }

        public bool ShowCh1andCh2InSingleAudiogram { get; set; }

        public PhonemesSoundOverlaySetup PhonemesSoundOverlay { get; set; }

        public int[] Frequencies { get; set; }

        public int StartFrequency { get; set; }

        public double StartIntensity { get; set; }

        /// <summary>
        /// Channel 2 masks the non-test ear by itself whenever the masking rule asks for it.
        /// </summary>
        public bool AutoMasking { get; set; }

        /// <summary>
        /// What the skull attenuates between the ears, in dB, for headphones, inserts and bone.
        /// </summary>
        public double InterauralAttenuationAir { get; set; }

        public double InterauralAttenuationInsert { get; set; }

        public double InterauralAttenuationBone { get; set; }

        /// <summary>
        /// How far above the non-test ear's air threshold the masking noise starts, in dB.
        /// </summary>
        public double MaskingOffset { get; set; }

        public bool SwitchOffMaskingAtStore { get; set; }
    }
}
