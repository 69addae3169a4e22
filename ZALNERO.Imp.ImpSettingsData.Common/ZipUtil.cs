namespace ZALNERO.Imp.ImpSettingsData.Common
{
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;

    /// <summary>
    /// Packs files into a zip archive.
    /// </summary>
    public static class ZipUtil
    {
        /// <summary>
        /// Writes the files into a new archive at zipFileName (an existing one is replaced), each
        /// under its file name without folders.
        /// </summary>
        public static void ZipFiles(List<string> fileNames, string zipFileName)
        {
            using (var stream = new FileStream(zipFileName, FileMode.Create))
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                foreach (var fileName in fileNames)
                {
                    archive.CreateEntryFromFile(fileName, Path.GetFileName(fileName));
                }
            }
        }
    }
}
