// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 034, also as BCwO82GGYeTDyF9eqla.MessageCatalog). The
// hidden strings are not decoded: every lookup returns a neutral placeholder made of the class
// name and the key, e.g. "MessageCatalog_0".
public class MessageCatalog
{
    protected MessageCatalog()
    {
    }

    public static string GetString(int offset)
    {
        return "MessageCatalog_" + offset;
    }
}
