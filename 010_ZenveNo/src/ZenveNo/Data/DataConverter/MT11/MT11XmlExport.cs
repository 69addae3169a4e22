namespace ZenveNo.Data.DataConverter.MT11
{
    /// <summary>
    /// The impedance detail export (ImpedanceDataManager.CreateSessionFromData).
    /// </summary>
    public static class MT11XmlExport
    {
        /// <summary> Written as the version attribute of the MT11_DETAIL root. </summary>
        public const string VersionNumber = "1.0";
    }
}
