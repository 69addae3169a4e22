using System;
using System.IO;

namespace ZALNERO
{
    /// <summary>
    /// The base folder of the suite's data for the modules (007, 012, 047, 050), ending with a
    /// separator so that callers append file names to it. It starts as the VO folder under the
    /// common application data; the module's start may set another.
    /// </summary>
    public sealed class PathSingleton
    {
        private static readonly PathSingleton instance = new PathSingleton();

        private PathSingleton()
        {
            Path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VO")
                + System.IO.Path.DirectorySeparatorChar;
        }

        public static PathSingleton Instance
        {
            get { return instance; }
        }

        public string Path { get; set; }
    }
}
