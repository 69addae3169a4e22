/*
 * Exposes the settings item found in the registry and launches the run process to show it.
 * ShowAsync takes the shared lock, writes a fixed input XML and starts the run. The completion
 * handler detaches itself, forwards the result through ShowAsyncCompleted and then releases the
 * lock, throwing if the release is refused.
 */
namespace ZenveNo.DalneLor {
    using ZenveNo.DalneLor.RegistryAccess;
    using ZenveNo.DalneLor.FileAccess;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Linq;

    internal class Settings : ISettings {
        /// <summary>
        /// Static, so all Settings instances request the lock with the same object.
        /// </summary>
        private static readonly object locker = new object();
        private readonly IFileManager fileMan;
        private readonly IMolm molm;

        public Settings(IRegistryEntry registryEntry, IFileManager fileManager, IMolm molm) {
            this.Id = registryEntry.Id;
            this.Name = registryEntry.Name;
            this.IconFilepath = registryEntry.Icon;
            this.Installed = registryEntry.Installed;
            this.fileMan = fileManager;
            this.molm = molm;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string IconFilepath { get; private set; }
        public bool Installed { get; private set; }

        public event AsyncCompletedEventHandler ShowAsyncCompleted;

        public void ShowAsync() {
            // When the lock is refused nothing is written or run, and ShowAsyncCompleted is not
            // raised.
            if (this.molm.RequestLock(locker)) {
                this.fileMan.WriteInputXml(this.xmlStream);
                this.molm.RunAsyncCompleted += RunAsyncCompletedHandler;
                this.molm.RunAsync();
            }
        }

        private void RunAsyncCompletedHandler(object _, RunAsyncCompletedEventArgs e) {
            this.molm.RunAsyncCompleted -= RunAsyncCompletedHandler;
            if (this.ShowAsyncCompleted != null) {
                this.ShowAsyncCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }

            if (this.molm.RequestRelease(this) == false) {
                throw new Exception("@RunAsyncCompleted");
            }
        }

        private Stream xmlStream {
            get {
                // The document is the same on every call: a ClinicalProtocol root holding a
                // Settings element with NextScreen and SelectComponent values.
                var xmlElement = new XElement(XName.Get("ClinicalProtocol"),
                                              new XElement(XName.Get("Settings"),
                                                           new XElement(XName.Get("NextScreen"), "NornenexMainScreen"),
                                                           new XElement(XName.Get("SelectComponent"), "CPSettingsShow")));
                var xmlDocument = new XDocument(new XDeclaration("1.0", "utf-8", null), xmlElement);
                var ms = new MemoryStream();
                xmlDocument.Save(new StreamWriter(ms));
                // The stream is rewound so WriteInputXml reads it from the start rather than from
                // the end left by Save.
                ms.Position = 0;
                return ms;
            }
        }
    }
}
