// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 043). The hidden strings are not decoded: every lookup
// returns the same neutral placeholder, an empty string. 043 (SymbolList) builds its list file name
// from such pieces under different keys at Load, read and Save, so one value for all keys makes
// them one file: the list's folder + its name, e.g. ...\Messages_S008\Standard. 043
// imports UiStrings for it, but in the one suite assembly the global namespace StringTable (006,
// 010, 047) hides a type reached through a top-level using, so the table sits in the callers'
// namespace and UiStrings is declared below so that the import stands.
namespace ZenveNo.SymbolEditor.Data
{
    public static class StringTable
    {
        public static string Ja4aq79nsk(int offset)
        {
            return "";
        }
    }
}

namespace UiStrings
{
}
