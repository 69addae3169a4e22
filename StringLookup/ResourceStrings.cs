// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 029). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "ResourceStrings_3814".
namespace StringLookup
{
    public static class ResourceStrings
    {
        public static string GetString(int offset)
        {
            return "ResourceStrings_" + offset;
        }

        public static string SOpaRjQJFp(int offset)
        {
            return "ResourceStrings_" + offset;
        }
    }
}
