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
            SNR = int.MinValue;
            SNRAided = int.MinValue;
        }

        [XmlAttribute]
        public EarSide EarSide { get; set; }

        [XmlAttribute]
        public int TotalScore { get; set; }

        /// <summary>
        /// The loss in dB: 25.5 less the words repeated.
        /// </summary>
        /// <summary>
        /// The SNR loss of the unaided tracks; -1 where it could not be scored, int.MinValue where
        /// none was run.
        /// </summary>
        [XmlAttribute]
        public double SNR { get; set; }

        /// <summary>
        /// The SNR loss of the aided tracks, as SNR.
        /// </summary>
        [XmlAttribute]
        public double SNRAided { get; set; }

        [XmlAttribute]
        public int CountNormalTracks { get; set; }

        [XmlAttribute]
        public int CountAidedTracks { get; set; }

        [XmlIgnore]
        public double SnrLoss
        {
            get { return 25.5 - TotalScore; }
        }
    }
}
