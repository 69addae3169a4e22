namespace ZenveNo.DalneLor {
    using System.IO;
    using ZenveNo.DalneLor.DatabaseAccess;
    using ZenveNo.DalneLor.FileAccess;
    using ZenveNo.DalneLor.RegistryAccess;

    /// <summary>
    /// Composes the repositories: the measurement module program is the registry's MolmPath of the
    /// hardware product, started with the paths of Input.xml and Output.xml in the exchange folder
    /// as its two arguments.
    /// </summary>
    public class MeasurementModules {
        public MeasurementModules(string hardwareProductName, IDatabaseManager databaseManager, string exchangeFolder) {
            var registryManager = new RegistryManager(hardwareProductName);
            Directory.CreateDirectory(exchangeFolder);
            var fileManager = new FileManager(Path.Combine(exchangeFolder, "Input.xml"), Path.Combine(exchangeFolder, "Output.xml"));
            var process = new ProcessAdapter(registryManager.ApplicationPath, "\"" + fileManager.InputXmlPath + "\" \"" + fileManager.OutputXmlPath + "\"");
            var molm = new Molm(process, fileManager);
            this.Registry = registryManager;
            this.SettingsRepository = new SettingsRepository(registryManager, fileManager, molm);
            this.RecordRepository = new RecordRepository(databaseManager, fileManager, molm);
        }

        // Summary: Gets the installed measurement modules and the settings app.
        public IRegistryManager Registry { get; private set; }

        public ISettingsRepository SettingsRepository { get; private set; }

        public IRecordRepository RecordRepository { get; private set; }
    }
}
