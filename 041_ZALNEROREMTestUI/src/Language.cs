namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// The screens' texts by key (the dual screen's axis labels and menu texts). No text table
    /// ships with the suite, so each key gives itself (as ZenveNo.Localization does).
    /// </summary>
    public static class Language
    {
        public static string GetString(string key)
        {
            return ZenveNo.Localization.GetUserStringSafe(key);
        }

        public static string Translate(string text)
        {
            return ZenveNo.Localization.GetUserStringSafe(text);
        }
    }
}
