namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Fixed values of the impedance export.
    /// </summary>
    public enum DataImportant
    {
        /// <summary> Time between two ETF2 samples in milliseconds (the Etf2DataSet default). </summary>
        EtfSamplingRate = 40
    }
}
