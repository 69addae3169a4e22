// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 042). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "ResourceLoader_12102".
namespace Runtime.Loader
{
    public static class ResourceLoader
    {
        public static string DecryptString(int offset)
        {
            return "ResourceLoader_" + offset;
        }
    }
}
