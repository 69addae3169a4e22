// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 012). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "EncodedStrings_0".
public static class EncodedStrings
{
    public static string Get(int offset)
    {
        return "EncodedStrings_" + offset;
    }
}
