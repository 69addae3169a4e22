namespace ZALNERO.Imp.ImpCommon
{
    using System.IO;
    using ZALNERO;

    /// <summary>
    /// Default locations of the impedance module.
    /// </summary>
    public static class ImpDefaultValues
    {
        /// <summary>
        /// The suite's data folder (PathSingleton), with a trailing separator.
        /// </summary>
        public static string SuiteDataPath
        {
            get
            {
                string path = PathSingleton.Instance.Path ?? string.Empty;
                return path.Length == 0 || path.EndsWith(Path.DirectorySeparatorChar.ToString())
                    ? path
                    : path + Path.DirectorySeparatorChar;
            }
        }
    }
}
