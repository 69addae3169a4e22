using System.Collections.Generic;
using System.Linq;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The masking-level-difference results of a session, one a frequency.
    /// </summary>
    public class MLDDataSet : List<MLDData>
    {
        public void StoreThreshold(double frequency, MldSignal signal, double intensity)
        {
            // Only editable entries are matched. A read-only entry at the same frequency is left
            // as it is, and a new entry is added beside it.
            MLDData data = this.FirstOrDefault(n => n.Frequency == frequency && !n.ReadOnly);
            if (data == null)
            {
                // The frequency is truncated to whole hertz, so 500.7 is stored as 500.
                data = new MLDData { Frequency = (int)frequency };
                Add(data);
            }
            Set(data, signal, intensity);
        }

        public void RemoveThreshold(double frequency, MldSignal signal)
        {
            // The matches are copied first, so removing entries does not break the enumeration.
            foreach (MLDData data in this.Where(n => n.Frequency == frequency && !n.ReadOnly).ToList())
            {
                // double.MinValue marks a threshold as absent. An entry goes once all three
                // thresholds are absent.
                Set(data, signal, double.MinValue);
                if (data.S0Threshold == double.MinValue && data.SPiThreshold == double.MinValue && data.NPiThreshold == double.MinValue)
                    Remove(data);
            }
        }

        private static void Set(MLDData data, MldSignal signal, double intensity)
        {
            // Any other signal leaves the data unchanged.
            switch (signal)
            {
                case MldSignal.S0:
                    data.S0Threshold = intensity;
                    break;
                case MldSignal.SPi:
                    data.SPiThreshold = intensity;
                    break;
                case MldSignal.NPi:
                    data.NPiThreshold = intensity;
                    break;
            }
        }
    }
}
