// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 030). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "Resource_28230".
namespace Hack
{
    public static class Resource
    {
        public static string DirectCast(object source, int offset)
        {
            return "Resource_" + offset;
        }
    }
}
