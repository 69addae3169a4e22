// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 027). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "NativeLoader_0".
namespace ResourceLoader
{
    public static class NativeLoader
    {
        public static string LookupString(int offset)
        {
            return "NativeLoader_" + offset;
        }
    }
}
