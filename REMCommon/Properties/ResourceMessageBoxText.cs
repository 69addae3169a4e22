namespace REMCommon.Properties
{
    /// <summary>
    /// The REM module's message-box texts; the resource file is not present, so each text is its key.
    /// </summary>
    public static class ResourceMessageBoxText
    {
        public static string textCaptionREM440
        {
            get { return "textCaptionREM440"; }
        }

        public static string textDeleteAllCurves
        {
            get { return "textDeleteAllCurves"; }
        }

        public static string textDeleteCurve
        {
            get { return "textDeleteCurve"; }
        }

        public static string textMustContainNumbers
        {
            get { return "textMustContainNumbers"; }
        }

        public static string textREM
        {
            get { return "textREM"; }
        }

        public static string textTestNameIsEmpty
        {
            get { return "textTestNameIsEmpty"; }
        }
    }
}
