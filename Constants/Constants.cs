// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 036). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "Constants_19474".
public static class Constants
{
    public static string ExtractSparseValue(int offset)
    {
        return "Constants_" + offset;
    }
}
