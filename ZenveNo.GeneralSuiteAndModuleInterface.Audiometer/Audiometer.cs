namespace ZenveNo.GeneralSuiteAndModuleInterface.Audiometer
{
    /// <summary>
    /// Audiometric constants the modules print with.
    /// </summary>
    public static class Audiometer
    {
        /// <summary>
        /// The unit of a pure-tone average.
        /// </summary>
        public const string strPTAUnit = "dB HL";
    }
}
