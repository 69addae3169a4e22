// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 045, also as Resources.ErrorMessages). The hidden
// strings are not decoded: every lookup returns a neutral placeholder made of the class name and
// the key, e.g. "ErrorMessages_784".
public class ErrorMessages
{
    protected ErrorMessages()
    {
    }

    public static string Get(int offset)
    {
        return "ErrorMessages_" + offset;
    }

    public static string GetString(int offset)
    {
        return "ErrorMessages_" + offset;
    }

    public static string GetMessage(int offset)
    {
        return "ErrorMessages_" + offset;
    }

    public static string zYXpao1lF6(int offset)
    {
        return "ErrorMessages_" + offset;
    }
}

// 045 imports this obfuscated namespace where it calls zYXpao1lF6; nothing else of it is used.
namespace TBFa4u9OvB0Yq6Bw0l9
{
}
