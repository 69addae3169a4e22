// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 035). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "StringTable_78". It sits
// in the callers' namespace: in the one suite assembly the global namespace StringTable (006, 010,
// 047) would hide a StringTable class placed anywhere else.
namespace ScaleTransforms
{
    public static class StringTable
    {
        public static string DL0LFUO7TZ(int offset)
        {
            return "StringTable_" + offset;
        }
    }
}
