namespace ZALNERO.Imp.ImpCommon
{
    using System.IO;

    /// <summary>
    /// Names of the protocol files and folders: the user's and the factory's protocol files
    /// with their schemas live in ProtocolsDir of the suite's settings folder.
    /// </summary>
    public static class DataBase
    {
        public const string SettingsFileName = "user.settings.xml";
        public const string SettingsXdsFileName = "user.settings.xsd";
        public const string FactorySettingsFileName = "factory.protocols.settings.xml";
        public const string FactorySettingsXdsFileName = "factory.protocols.settings.xsd";
        public const string ProtocolVisibilityFileName = "protocol.visibility.xml";

        /// <summary>
        /// The protocols folder under the suite's settings folder, with its trailing separator.
        /// </summary>
        public static readonly string ProtocolsDir = "Protocols" + Path.DirectorySeparatorChar;

        /// <summary>
        /// The suite's data folder, with its trailing separator.
        /// </summary>
        public static string SuiteDataPath
        {
            get { return ImpDefaultValues.SuiteDataPath; }
        }
    }
}
