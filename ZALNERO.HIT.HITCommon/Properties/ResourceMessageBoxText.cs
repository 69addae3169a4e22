using System.Drawing;

namespace ZALNERO.HIT.HITCommon.Properties
{
    /// <summary>
    /// The HIT module's message-box texts; the resource file is not present, so each text is its key.
    /// </summary>
    public static class ResourceMessageBoxText
    {
        /// <summary>
        /// This is the caption for the module's message boxes. Like every entry here, it returns
        /// its own name, so renaming it changes the shown text.
        /// </summary>
        public static string textCaptionHIT440
        {
            get { return "textCaptionHIT440"; }
        }

        public static string textDeleteAllCurves
        {
            get { return "textDeleteAllCurves"; }
        }

        public static string textDeleteCurve
        {
            get { return "textDeleteCurve"; }
        }

        /// <summary>
        /// This name is used as it stands. The key is also the text shown.
        /// </summary>
        public static string textNoLicenseToSkull
        {
            get { return "textNoLicenseToSkull"; }
        }

        public static string textProtocolNameEmpty
        {
            get { return "textProtocolNameEmpty"; }
        }

        public static string textProtocolNameExist
        {
            get { return "textProtocolNameExist"; }
        }

        public static string textTestAddLimitReached
        {
            get { return "textTestAddLimitReached"; }
        }

        public static string textTestNameIsEmpty
        {
            get { return "textTestNameIsEmpty"; }
        }
    }
}
