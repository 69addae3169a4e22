namespace ZenveNo
{
    /// <summary>
    /// The user's texts by key (the REM curve views ask it for their font name). No user text
    /// table ships with the suite, so each key gives itself.
    /// </summary>
    public static class Localization
    {
        public static string GetUserStringSafe(string key)
        {
            return key;
        }
    }
}
