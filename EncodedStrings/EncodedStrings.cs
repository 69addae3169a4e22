// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 012). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "EncodedStrings_0".
// Where 012 ProtocolSetup reads and writes one name under several keys (the protocol file, the
// default video folder, and each setting's element, as Save, Load and their checks use them), the
// keys share the placeholder of the first, so that what Save writes Load finds again.
using System.Collections.Generic;

public static class EncodedStrings
{
    private static readonly Dictionary<int, int> sameName = new Dictionary<int, int>
    {
        { 336, 292 }, { 730, 292 }, { 774, 292 }, { 818, 292 },
        { 926, 268 },
        { 448, 414 }, { 862, 414 },
        { 512, 482 }, { 896, 482 },
        { 576, 542 }, { 950, 542 },
        { 644, 610 }, { 984, 610 },
        { 704, 678 }, { 1018, 678 }
    };

    public static string Get(int offset)
    {
        int first;
        return "EncodedStrings_" + (sameName.TryGetValue(offset, out first) ? first : offset);
    }
}
