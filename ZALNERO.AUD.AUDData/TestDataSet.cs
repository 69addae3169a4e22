using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZenveNo.GeneralSuiteAndModuleInterface;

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

        private static readonly int[] sisiFrequencies = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };

        /// <summary>
        /// The SISI table's cells: the right ear's scores at the table's frequencies, then the
        /// left ear's; an empty cell where none was stored.
        /// </summary>
        public IList<string> GetSISIDataForPrint()
        {
            var cells = new List<string>();
            foreach (EarSide earSide in new[] { EarSide.Right, EarSide.Left })
            {
                foreach (int frequency in sisiFrequencies)
                {
                    SISIData data = SisiDataSet.LastOrDefault(n => n.EarSide == earSide && n.Frequency == frequency);
                    cells.Add(data == null ? string.Empty : data.Score.ToString(CultureInfo.CurrentCulture) + " %");
                }
            }
            return cells;
        }
    }
}
