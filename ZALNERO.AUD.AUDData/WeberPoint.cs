using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// Where the patient heard the bone tone of one frequency.
    /// </summary>
    public class WeberPoint
    {
        [XmlAttribute]
        public int Frequency { get; set; }

        [XmlAttribute]
        public double Intensity { get; set; }

        [XmlAttribute]
        public ThresholdStatus Status { get; set; }
    }
}
