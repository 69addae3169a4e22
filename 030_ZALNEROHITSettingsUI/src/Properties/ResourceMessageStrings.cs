using System.Drawing;

namespace ZALNERO.HIT.SettingsUI.Properties
{
    /// <summary>
    /// The settings screens' message texts; the resource file is not present, so each text is its key.
    /// </summary>
    public static class ResourceMessageStrings
    {
        public static string textCouldNotSaveFile
        {
            get { return "textCouldNotSaveFile"; }
        }

        /// <summary>
        /// The root name of an exported protocol, in lower case: the import compares the file's
        /// root name, lowered, with this text.
        /// </summary>
        public static string textFilterProtocol
        {
            get { return "textfilterprotocol"; }
        }

        public static string textMessageBoxCopyProtocol
        {
            get { return "textMessageBoxCopyProtocol"; }
        }

        public static string textMessageBoxErrorCompressingFile
        {
            get { return "textMessageBoxErrorCompressingFile"; }
        }

        public static string textMessageBoxErrorFileNotFound
        {
            get { return "textMessageBoxErrorFileNotFound"; }
        }

        public static string textOverwriteBatery
        {
            get { return "textOverwriteBatery"; }
        }
    }
}
