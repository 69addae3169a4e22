// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 010's FrequencyXmlBuilder). The hidden strings are not
// decoded: every lookup returns a neutral placeholder made of the class name and the key, e.g.
// "StringTable_36770". It sits in the callers' namespace: in the one suite assembly the global
// namespace StringTable (006, 010, 047) would hide a StringTable class placed anywhere else.
namespace FrequencyExport
{
    public static class StringTable
    {
        public static string Get(int offset)
        {
            return "StringTable_" + offset;
        }
    }
}
