namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Folders of the impedance module's data files.
    /// </summary>
    public static class FilePathConstants
    {
        /// <summary>
        /// Folder of the wideband norm data files (the callers append "\name.DAT").
        /// </summary>
        public static string strFolderWithWbtNormalisationData
        {
            get { return ImpDefaultValues.SuiteDataPath + "WbtNormalisationData"; }
        }
    }
}
