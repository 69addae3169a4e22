namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// The XML element name of an ISSettingsLans value.
    /// </summary>
    public static class ISSettingsLansExtensions
    {
        /// <summary>
        /// The member name without its leading "e" (e.g. "TestComment").
        /// </summary>
        public static string Get(this ISSettingsLans value)
        {
            return value.ToString().Substring(1);
        }
    }
}
