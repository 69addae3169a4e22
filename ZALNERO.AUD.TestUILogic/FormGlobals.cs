namespace ZALNERO.AUD.TestUILogic
{
    /// <summary>
    /// Names of the files in the suite's data folder (PathSingleton) whose presence switches the
    /// speech chart's behaviour.
    /// </summary>
    public static class FormGlobals
    {
        public const string gStrPrintFileName = "PrintData.xml";

        public const string gStrNarrationProfileFileName = "NarrationProfile.xml";
    }
}
