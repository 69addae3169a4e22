using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// A SISI result: the share of level increments heard at one frequency and ear.
    /// </summary>
    public class SISIData : TestData
    {
        public SISIData()
            : base(TestType.SISI)
        {
        }

        [XmlAttribute]
        public EarSide EarSide { get; set; }

        [XmlAttribute]
        public int Frequency { get; set; }

        [XmlAttribute]
        public double Score { get; set; }
    }
}
