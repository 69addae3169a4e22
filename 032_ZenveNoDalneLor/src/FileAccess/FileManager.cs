namespace ZenveNo.DalneLor.FileAccess {
    using System.IO;

    /// <summary>
    /// The input and output XML files the measurement module is started with (their paths are its
    /// two arguments).
    /// </summary>
    internal class FileManager : IFileManager {
        public FileManager(string inputXmlPath, string outputXmlPath) {
            this.InputXmlPath = inputXmlPath;
            this.OutputXmlPath = outputXmlPath;
        }

        public string InputXmlPath { get; private set; }
        public string OutputXmlPath { get; private set; }

        public void DeleteOutputXml() {
            if (File.Exists(this.OutputXmlPath)) {
                File.Delete(this.OutputXmlPath);
            }
        }

        public void WriteInputXml(Stream inputXml) {
            using (var file = File.Create(this.InputXmlPath)) {
                StreamUtilities.CopyStream(inputXml, file);
            }
        }

        /// <summary>
        /// The output file read into memory, so the file is closed again; a missing file throws
        /// FileNotFoundException.
        /// </summary>
        public Stream ReadOutputXml() {
            return new MemoryStream(File.ReadAllBytes(this.OutputXmlPath));
        }
    }
}
