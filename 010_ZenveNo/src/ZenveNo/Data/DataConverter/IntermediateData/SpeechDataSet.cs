using System.Collections.Generic;

namespace ZenveNo.Data.DataConverter.IntermediateData
{
    /// <summary>
    /// The speech curves of one device export; each kind of export reads its own layout.
    /// </summary>
    public abstract class SpeechDataSet : List<SpeechData>
    {
        /// <summary>
        /// Adds the speech curves found in the export's fields (the export text split on
        /// Definitions.SOH).
        /// </summary>
        public abstract void Load(string[] fields);
    }
}
