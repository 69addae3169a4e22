namespace REMCommon
{
    /// <summary>
    /// General REM message texts; the resource file is not present, so each text is its key.
    /// </summary>
    public static class Strings
    {
        public static string GeneralError
        {
            get { return "GeneralError"; }
        }
    }
}
