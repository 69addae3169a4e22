namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// Error texts by code. The texts are not part of the sources; the code itself is returned as
    /// a neutral placeholder.
    /// </summary>
    internal static class ResourceDispatcher
    {
        public static string GetString(string code)
        {
            return code;
        }
    }
}
