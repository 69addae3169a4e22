// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 031). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "StringTable_16".
namespace FontResources
{
    public static class StringTable
    {
        public static string GetText(int offset)
        {
            return "StringTable_" + offset;
        }
    }
}
