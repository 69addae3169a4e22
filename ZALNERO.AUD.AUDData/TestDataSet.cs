using System.Collections.Generic;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The results of a session, a list a test.
    /// </summary>
    public class TestDataSet
    {
        public TestDataSet()
        {
            ToneDataSet = new ToneDataSet();
            SpeechDataSet = new SpeechDataSet();
            WeberDataSet = new WeberDataSet();
            MLDDataSet = new MLDDataSet();
            SisiDataSet = new List<SISIData>();
            QuickSinDataList = new List<QuickSinData>();
        }

        public ToneDataSet ToneDataSet { get; set; }

        public SpeechDataSet SpeechDataSet { get; set; }

        public WeberDataSet WeberDataSet { get; set; }

        public MLDDataSet MLDDataSet { get; set; }

        public List<SISIData> SisiDataSet { get; set; }

        public List<QuickSinData> QuickSinDataList { get; set; }
    }
}
