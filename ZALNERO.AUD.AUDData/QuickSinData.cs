using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// A QuickSIN list's result: the words repeated and the signal-to-noise loss.
    /// </summary>
    public class QuickSinData : TestData
    {
        public QuickSinData()
            : base(TestType.QuickSIN)
        {
        }

        [XmlAttribute]
        public EarSide EarSide { get; set; }

        [XmlAttribute]
        public int TotalScore { get; set; }

        /// <summary>
        /// The loss in dB: 25.5 less the words repeated.
        /// </summary>
        [XmlIgnore]
        public double SnrLoss
        {
            get { return 25.5 - TotalScore; }
        }
    }
}
