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
        }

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
