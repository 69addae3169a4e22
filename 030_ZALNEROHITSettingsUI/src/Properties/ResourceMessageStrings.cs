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

        public static string textFilterProtocol
        {
            get { return "textFilterProtocol"; }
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
