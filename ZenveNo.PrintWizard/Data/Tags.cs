namespace ZenveNo.PrintWizard.Data
{
    /// <summary>
    /// Names of the suite settings the print side reacts to.
    /// </summary>
    public static class Tags
    {
        /// <summary>
        /// The property name a suite setting's PropertyChanged gives when the print-to-file
        /// settings change.
        /// </summary>
        public const string PRINTTOFILESETTINGS_TAG = "PrintToFileSettings";
    }
}
