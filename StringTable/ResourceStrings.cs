// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 006). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "ResourceStrings_5228".
namespace StringTable
{
    public static class ResourceStrings
    {
        public static string GetString(int offset)
        {
            return "ResourceStrings_" + offset;
        }

        public static string aQFIXiSpJ7(int offset)
        {
            return "ResourceStrings_" + offset;
        }
    }
}
