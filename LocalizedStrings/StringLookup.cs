// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 030). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "StringLookup_9988".
namespace LocalizedStrings
{
    public static class StringLookup
    {
        public static string GetString(int offset)
        {
            return "StringLookup_" + offset;
        }

        public static string hss38Mu7Jf(int offset)
        {
            return "StringLookup_" + offset;
        }
    }
}
