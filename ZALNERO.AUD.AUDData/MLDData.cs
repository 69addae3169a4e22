using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The masking-level-difference thresholds of one frequency; NaN where none is stored.
    /// </summary>
    public class MLDData : TestData
    {
        public MLDData()
            : base(TestType.MLD)
        {
            S0Threshold = double.NaN;
            SPiThreshold = double.NaN;
            NPiThreshold = double.NaN;
        }

        public MLDData(bool readOnly)
            : this()
        {
            ReadOnly = readOnly;
        }

        [XmlAttribute]
        public double Frequency { get; set; }

        [XmlAttribute]
        public double S0Threshold { get; set; }

        [XmlAttribute]
        public double SPiThreshold { get; set; }

        [XmlAttribute]
        public double NPiThreshold { get; set; }
    }
}
