// Stand-in for a session record of the external patient database (ZenveNo.DatabaseInterface.ISession).
using System;
using System.Collections.Generic;
using System.IO;
using ZenveNo.DatabaseInterface;

namespace SessionStore
{
    /// <summary>
    /// A session of a client, held in memory. FileDatabase.SaveSession writes it to its file and
    /// Load reads it back from there.
    /// </summary>
    public class StoredSession : ISession
    {
        private readonly List<ITest> tests = new List<ITest>();
        private MemoryStream settings = new MemoryStream();

        public StoredSession(ModuleId module, DateTime createDate, IClient client)
        {
            Module = module;
            CreateDate = createDate;
            Client = client;
            Name = string.Empty;
        }

        public ModuleId Module { get; private set; }

        public string Name { get; set; }

        public DateTime CreateDate { get; private set; }

        /// <summary>
        /// The client the session belongs to; null for a temporary session made without one.
        /// </summary>
        public IClient Client { get; internal set; }

        public Stream Settings
        {
            get { return settings; }
        }

        public IEnumerable<ITest> Tests
        {
            get { return tests; }
        }

        /// <summary>
        /// The file the session is stored in; null until it is saved.
        /// </summary>
        public string FilePath { get; internal set; }

        /// <summary>
        /// Reads the session back from its file, dropping changes not saved; a session never
        /// saved is left as it is.
        /// </summary>
        public void Load()
        {
            if (FilePath == null || !File.Exists(FilePath))
                return;

            var stored = SessionXml.ReadSession(FilePath, Client);
            Module = stored.Module;
            Name = stored.Name;
            CreateDate = stored.CreateDate;
            settings = stored.settings;
            tests.Clear();
            tests.AddRange(stored.tests);
        }

        public ITest NewTest(string name)
        {
            var test = new StoredTest(name, new byte[0]);
            tests.Add(test);
            return test;
        }

        internal void SetContent(byte[] settingsBytes, IEnumerable<ITest> storedTests)
        {
            settings = new MemoryStream();
            settings.Write(settingsBytes, 0, settingsBytes.Length);
            settings.Position = 0;
            tests.Clear();
            tests.AddRange(storedTests);
        }

        internal byte[] GetSettingsBytes()
        {
            return settings.ToArray();
        }
    }
}
