using System;
using System.IO;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// Where the HIT module keeps its files.
    /// </summary>
    public static class Utilities
    {
        private static string settingsFolder;

        /// <summary>
        /// The HIT settings folder (protocols, general settings, session backup), ending with a
        /// separator; MainLogic sets it below the suite's settings folder. Unset, it is a HIT folder
        /// under the common application data.
        /// </summary>
        public static string SettingsFolderPath()
        {
            if (settingsFolder == null)
            {
                SetSettingsFolderPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "HIT"));
            }
            return settingsFolder;
        }

        public static void SetSettingsFolderPath(string path)
        {
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                path += Path.DirectorySeparatorChar;
            }
            Directory.CreateDirectory(path);
            settingsFolder = path;
        }
    }
}
