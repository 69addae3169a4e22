namespace REMCommon.Properties
{
    /// <summary>
    /// The REM module's fixed labels; the resource file is not present, so each label is its key.
    /// </summary>
    public static class Const
    {
        public static string textAngles_180Degree
        {
            get { return "textAngles_180Degree"; }
        }

        public static string textAngles_45Degree
        {
            get { return "textAngles_45Degree"; }
        }

        public static string textAngles_90Degree
        {
            get { return "textAngles_90Degree"; }
        }
    }
}
