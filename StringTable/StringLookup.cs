// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 047). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "StringLookup_1016".
namespace StringTable
{
    public static class StringLookup
    {
        public static string Get(int offset)
        {
            return "StringLookup_" + offset;
        }
    }
}
