using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The masking-level-difference thresholds of one frequency; double.MinValue where none is stored (as the MLD print reads it).
    /// </summary>
    public class MLDData : TestData
    {
        public MLDData()
            : base(TestType.MLD)
        {
            S0Threshold = double.MinValue;
            SPiThreshold = double.MinValue;
            NPiThreshold = double.MinValue;
        }

        public MLDData(bool readOnly)
            : this()
        {
            ReadOnly = readOnly;
        }

        [XmlAttribute]
        public int Frequency { get; set; }

        [XmlAttribute]
        public double S0Threshold { get; set; }

        [XmlAttribute]
        public double SPiThreshold { get; set; }

        [XmlAttribute]
        public double NPiThreshold { get; set; }
    }
}
