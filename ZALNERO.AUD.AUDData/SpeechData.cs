using System.Collections.Generic;
using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// One speech curve: an ear, a conduction and a measurement type, with its scores.
    /// </summary>
    public class SpeechData : TestData
    {
        public SpeechData()
            : base(TestType.Speech)
        {
            Curve = new List<SpeechPoint>();
        }

        [XmlAttribute]
        public EarSide EarSide { get; set; }

        [XmlAttribute]
        public ConductionTypes Conduction { get; set; }

        [XmlAttribute]
        public SpeechMeasurementTypes Measurementtype { get; set; }

        public List<SpeechPoint> Curve { get; set; }
    }
}
