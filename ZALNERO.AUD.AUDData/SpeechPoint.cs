using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// A speech score at a presentation level.
    /// </summary>
    public class SpeechPoint
    {
        public SpeechPoint()
        {
        }

        public SpeechPoint(double intensity, double score, ThresholdStatus status)
        {
            Intensity = intensity;
            Score = score;
            Status = status;
        }

        [XmlAttribute]
        public double Intensity { get; set; }

        [XmlAttribute]
        public double Score { get; set; }

        [XmlAttribute]
        public ThresholdStatus Status { get; set; }

        [XmlAttribute]
        public int WordCount { get; set; }
    }
}
