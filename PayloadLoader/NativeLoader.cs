// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 050). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "NativeLoader_236".
namespace PayloadLoader
{
    public static class NativeLoader
    {
        public static string DecryptString(int offset)
        {
            return "NativeLoader_" + offset;
        }
    }
}
