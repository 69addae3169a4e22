namespace ZenveNo.UI.Properties
{
    /// <summary>
    /// The kit's captions. The texts of the original resource are not part of the project, so
    /// each caption returns its own name as a neutral placeholder.
    /// </summary>
    public class Keywords
    {
        public static string AU { get { return "AU"; } }
        public static string DK { get { return "DK"; } }
        public static string France { get { return "France"; } }
        public static string Germany { get { return "Germany"; } }
        public static string All { get { return "All"; } }
        public static string Spain { get { return "Spain"; } }
        public static string Sweden { get { return "Sweden"; } }
        public static string UK { get { return "UK"; } }
        public static string UserDefined { get { return "UserDefined"; } }
        public static string US { get { return "US"; } }
        public static string Europe { get { return "Europe"; } }
        public static string NorthAmerica { get { return "NorthAmerica"; } }
        public static string China { get { return "China"; } }
        public static string PleaseWait { get { return "PleaseWait"; } }
    }
}
