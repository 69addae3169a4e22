// Stand-in for a session record of the external patient database (ZenveNo.DatabaseInterface.ISession).
using System;
using System.Collections.Generic;
using System.IO;
using ZenveNo.DatabaseInterface;

namespace SessionStore
{
    /// <summary>
    /// A session of a client, held in memory. FileDatabase.SaveSession writes it to its file and
    /// Load reads it back from there; once it has a file, writing its settings or a test's data
    /// or adding a test stores it again.
    /// </summary>
    public class StoredSession : ISession
    {
        private readonly List<ITest> tests = new List<ITest>();
        private SessionStream settings = new SessionStream();

        public StoredSession(ModuleId module, DateTime createDate, IClient client)
        {
            Module = module;
            CreateDate = createDate;
            Client = client;
            Name = string.Empty;
            settings.Changed = Store;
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
            Adopt();
        }

        public ITest NewTest(string name)
        {
            var test = new StoredTest(name, new byte[0]);
            tests.Add(test);
            test.Stream.Changed = Store;
            Store();
            return test;
        }

        internal void SetContent(byte[] settingsBytes, IEnumerable<ITest> storedTests)
        {
            settings = new SessionStream();
            settings.Write(settingsBytes, 0, settingsBytes.Length);
            settings.Position = 0;
            tests.Clear();
            tests.AddRange(storedTests);
            Adopt();
        }

        /// <summary>
        /// Writes the session to its file; a session without one (not yet saved, or temporary)
        /// stays in memory.
        /// </summary>
        private void Store()
        {
            if (FilePath != null)
                FileDatabase.Write(FilePath, SessionXml.SessionToXml(this, null));
        }

        /// <summary>
        /// The settings and the tests' data now store this session when written.
        /// </summary>
        private void Adopt()
        {
            settings.Changed = Store;
            foreach (StoredTest test in tests)
                test.Stream.Changed = Store;
        }

        internal byte[] GetSettingsBytes()
        {
            return settings.ToArray();
        }
    }
}
