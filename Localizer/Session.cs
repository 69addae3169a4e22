// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 035). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "Session_606".
namespace Localizer
{
    public static class Session
    {
        public static string GetLiteralsNice(int offset)
        {
            return "Session_" + offset;
        }
    }
}
