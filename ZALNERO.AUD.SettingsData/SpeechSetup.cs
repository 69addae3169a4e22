using System.Collections.Generic;
using System.Linq;
using ZALNERO.AUD.AUDTestUIPrint;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The speech test's setup.
    /// </summary>
    public class SpeechSetup : TestSetup
    {
        public SpeechSetup()
            : this(TestType.Speech)
        {
        }

        protected SpeechSetup(TestType testType)
            : base(testType)
        {
            StartIntensity = 50;
            WordsPerList = 25;
            SpeechTableMode = TableType.WR;
            NormValues = new List<SpeechNorm>();
            PulseTypeCh1 = PulseType.SinglePulse;
            GraphMeasurementType = SpeechMeasurementTypes.WRS;
            TableMeasurementType = SpeechMeasurementTypes.SpeechRecognitionThreshold;
            TableLevelType = SpeechMeasurementTypes.HL;
            FamiliarizationIndex = 0;
            SRTStimulusTypes = new List<WaveSpeechStimulusType>();
            SDS1StimulusTypes = new List<WaveSpeechStimulusType>();
            SDS2StimulusTypes = new List<WaveSpeechStimulusType>();
            SDS3StimulusTypes = new List<WaveSpeechStimulusType>();
        }

        /// <summary>
        /// How each channel presents the material, and whether the first channel's carrier is
        /// a single or a repeated pulse.
        /// </summary>
        public SpeechPresentationMode PresentationModeCh1 { get; set; }

        public SpeechPresentationMode PresentationModeCh2 { get; set; }

        public PulseType PulseTypeCh1 { get; set; }

        /// <summary>
        /// The score the speech audiogram starts on (WRS, WR2, WR3, UCL or MCL), whether the
        /// results are shown as a table, and the score and level the table starts on.
        /// </summary>
        public SpeechMeasurementTypes GraphMeasurementType { get; set; }

        public bool ShowAsTable { get; set; }

        public SpeechMeasurementTypes TableMeasurementType { get; set; }

        public SpeechMeasurementTypes TableLevelType { get; set; }

        /// <summary>
        /// The kind of measurement the test starts with: both ears, aided, both channels
        /// together.
        /// </summary>
        public bool Binaural { get; set; }

        public bool Aided { get; set; }

        public bool Synchrone { get; set; }

        /// <summary>
        /// Whether the second channel masks.
        /// </summary>
        public bool MaskingCh2 { get; set; }

        /// <summary>
        /// The corrections of the two microphone and the two CD inputs in dB (-30..30).
        /// </summary>
        public int MicLevel1 { get; set; }

        public int MicLevel2 { get; set; }

        public int CDLevel1 { get; set; }

        public int CDLevel2 { get; set; }

        /// <summary>
        /// The test's controls: stop once the words of a list are scored, go to the next track
        /// on store, always show the wave file presentation, how many words familiarize, the
        /// first word, phoneme scoring, reset to UCL or to the start intensity, count incorrect,
        /// ignore.
        /// </summary>
        public bool StopWhenNumberOfWordsIsReached { get; set; }

        public bool JumpToNextTrackOnStore { get; set; }

        public bool AlwaysShowWavefilePresentation { get; set; }

        public int FamiliarizationIndex { get; set; }

        public bool FirstWord { get; set; }

        public bool PhonemeScoring { get; set; }

        public bool ResetHLtoUCL { get; set; }

        public bool ResetIntensity { get; set; }

        public bool Incorrect { get; set; }

        public bool Ignore { get; set; }

        /// <summary>
        /// The stimulus types linked to the SRT and to the three SDS measurements.
        /// </summary>
        public List<WaveSpeechStimulusType> SRTStimulusTypes { get; set; }

        public List<WaveSpeechStimulusType> SDS1StimulusTypes { get; set; }

        public List<WaveSpeechStimulusType> SDS2StimulusTypes { get; set; }

        public List<WaveSpeechStimulusType> SDS3StimulusTypes { get; set; }

        public double StartIntensity { get; set; }

        public int WordsPerList { get; set; }

        public bool ShowWR2 { get; set; }

        public bool ShowWR3 { get; set; }

        /// <summary>
        /// True when the speech audiogram marks the speech recognition threshold (50 % score).
        /// </summary>
        public bool ShowSRTonSpeechAudiogram { get; set; }

        /// <summary>
        /// The layout of the printed speech table.
        /// </summary>
        public TableType SpeechTableMode { get; set; }

        /// <summary>
        /// The norm curves the user has set, a curve a group and kind of words.
        /// </summary>
        public List<SpeechNorm> NormValues { get; set; }

        /// <summary>
        /// The norm curve of the group for words of one or several syllables: scores in percent
        /// over the presentation level in dB; the curve set for them, else the default one.
        /// </summary>
        public List<XYPoint> GetNormValues(NormType normType, WaveSpeechSyllabicTypes syllabicType)
        {
            SpeechNorm norm = NormValues.FirstOrDefault(n => n.NormType == normType && n.SyllabicType == syllabicType);
            if (norm != null)
                return new List<XYPoint>(norm.Points);
            // The phoneme curves under forward masking lie 10 dB above those of normal hearing;
            // words of several syllables are understood about 10 dB softer than single ones.
            double shift = (normType == NormType.FeedforwardMasking ? 10 : 0) + (syllabicType == WaveSpeechSyllabicTypes.Polysyllabic ? -10 : 0);
            var points = new List<XYPoint>();
            foreach (XYPoint point in normalHearingSingleSyllabic)
                points.Add(new XYPoint(point.X + shift, point.Y));
            return points;
        }

        public void SetNormValues(NormType normType, WaveSpeechSyllabicTypes syllabicType, IList<XYPoint> points)
        {
            NormValues.RemoveAll(n => n.NormType == normType && n.SyllabicType == syllabicType);
            NormValues.Add(new SpeechNorm { NormType = normType, SyllabicType = syllabicType, Points = new List<XYPoint>(points) });
        }

        private static readonly XYPoint[] normalHearingSingleSyllabic =
        {
            new XYPoint(10, 0), new XYPoint(20, 15), new XYPoint(30, 50), new XYPoint(40, 85), new XYPoint(50, 100)
        };
    }
}
