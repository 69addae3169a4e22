// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 040). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g.
// "KxEivblf3GWuFCs6ql_36250".
namespace N6FEDBhN9UO7tiOVmR
{
    public static class KxEivblf3GWuFCs6ql
    {
        public static string Gi3sofE2FU(int offset)
        {
            return "KxEivblf3GWuFCs6ql_" + offset;
        }
    }
}
