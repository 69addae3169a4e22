// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 010, also through the alias Strings). The hidden strings
// are not decoded: every lookup returns a neutral placeholder made of the class name and the key,
// e.g. "StringTable_38392".
namespace StringTable
{
    public static class StringTable
    {
        public static string GetString(int offset)
        {
            return "StringTable_" + offset;
        }

        public static string aVFNNOwZfD(int offset)
        {
            return "StringTable_" + offset;
        }
    }
}
