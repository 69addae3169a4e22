using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The score at one presentation level of a speech curve, with the masking level where the
    /// other ear was masked and the channels' levels of a dual-channel test.
    /// </summary>
    public class SpeechPoint
    {
        public SpeechPoint()
        {
            IntensityMasked = double.MinValue;
            IntensityCh1 = double.MinValue;
            IntensityCh2 = double.MinValue;
            WordList = string.Empty;
            Comment = string.Empty;
        }

        public SpeechPoint(double intensity, double score, ThresholdStatus status)
            : this()
        {
            Intensity = intensity;
            Score = score;
            Status = status;
        }

        /// <param name="intensityMasked">The masking level; double.MinValue for an unmasked score.</param>
        public SpeechPoint(double intensity, double intensityMasked, double score, int wordCount, ThresholdStatus status)
            : this(intensity, score, status)
        {
            IntensityMasked = intensityMasked;
            WordCount = wordCount;
        }

        [XmlAttribute]
        public double Intensity { get; set; }

        [XmlAttribute]
        public double Score { get; set; }

        [XmlAttribute]
        public ThresholdStatus Status { get; set; }

        [XmlAttribute]
        public int WordCount { get; set; }

        [XmlAttribute]
        public double IntensityMasked { get; set; }

        [XmlIgnore]
        public bool HasMaskedThreshold
        {
            get { return IntensityMasked != double.MinValue; }
        }

        [XmlAttribute]
        public double IntensityCh1 { get; set; }

        [XmlAttribute]
        public double IntensityCh2 { get; set; }

        [XmlAttribute]
        public string WordList { get; set; }

        [XmlAttribute]
        public string Comment { get; set; }
    }
}
