// Stand-in for the external patient database the suite stores its sessions in: clients, sessions
// and their tests kept as XML files under "<data folder>\Database\".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using ZenveNo.DatabaseInterface;
using ZenveNo.DatabaseInterface.Session.QueryObjects;

namespace SessionStore
{
    /// <summary>
    /// The store: Clinic.xml (optional, read only), Clients\&lt;id&gt;\Client.xml and
    /// Clients\&lt;id&gt;\Sessions\&lt;guid&gt;.xml under the Database folder of the data folder.
    /// </summary>
    public class FileDatabase : IDatabase, IExportHelpers, ISessionQuery
    {
        private readonly string clientsFolder;
        private readonly string clinicFile;
        private IClient loadedClient;

        public FileDatabase(string dataFolder, DatabaseType databaseType)
        {
            string databaseFolder = Path.Combine(dataFolder, "Database");
            clientsFolder = Path.Combine(databaseFolder, "Clients");
            clinicFile = Path.Combine(databaseFolder, "Clinic.xml");
            DatabaseType = databaseType;
        }

        public DatabaseType DatabaseType { get; private set; }

        /// <summary>
        /// The client now open; the suite sets it when a client is chosen.
        /// </summary>
        public IClient CurrentClient { get; set; }

        public IClinic GetClinic()
        {
            if (!File.Exists(clinicFile))
                return null;
            return SessionXml.ClinicFromXml(XDocument.Load(clinicFile).Root);
        }

        public T GetInterface<T>() where T : class
        {
            return this as T;
        }

        /// <summary>
        /// A new client with the next free id, stored at once.
        /// </summary>
        public StoredClient NewClient(string firstName, string lastName)
        {
            int id = 1;
            foreach (IClient client in GetClients())
                id = Math.Max(id, client.UniqueId + 1);
            var newClient = new StoredClient(id, DateTime.Now) { FirstName = firstName, LastName = lastName };
            SaveClient(newClient);
            return newClient;
        }

        /// <summary>
        /// Opens the store's first client (made when the store has none), as the database shell
        /// opens the suite on a client; the suite's start and the shell's launcher both open it so.
        /// </summary>
        public void OpenFirstClient()
        {
            IList<IClient> clients = GetClients();
            CurrentClient = clients.Count > 0 ? clients[0] : NewClient(string.Empty, string.Empty);
        }

        public void SaveClient(IClient client)
        {
            string folder = ClientFolder(client);
            Write(Path.Combine(folder, "Client.xml"), new XDocument(SessionXml.ClientToXml(client)));
        }

        /// <summary>
        /// The stored clients by id.
        /// </summary>
        public IList<IClient> GetClients()
        {
            var clients = new List<IClient>();
            if (!Directory.Exists(clientsFolder))
                return clients;
            foreach (string folder in Directory.GetDirectories(clientsFolder))
            {
                string file = Path.Combine(folder, "Client.xml");
                if (File.Exists(file))
                    clients.Add(SessionXml.ClientFromXml(XDocument.Load(file).Root));
            }
            clients.Sort((a, b) => a.UniqueId.CompareTo(b.UniqueId));
            return clients;
        }

        public IList<ISession> GetSessions(IClient client)
        {
            var sessions = new List<ISession>();
            string folder = Path.Combine(ClientFolder(client), "Sessions");
            if (!Directory.Exists(folder))
                return sessions;
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
                sessions.Add(SessionXml.ReadSession(file, client));
            sessions.Sort((a, b) => DateTime.Compare(a.CreateDate, b.CreateDate));
            return sessions;
        }

        /// <summary>
        /// Writes the session with its settings and tests among its client's sessions.
        /// </summary>
        public void SaveSession(ISession session)
        {
            var stored = (StoredSession)session;
            if (stored.Client == null)
                throw new InvalidOperationException("The session belongs to no client.");
            if (stored.FilePath == null)
                stored.FilePath = Path.Combine(Path.Combine(ClientFolder(stored.Client), "Sessions"),
                    Guid.NewGuid().ToString("N") + ".xml");
            Write(stored.FilePath, SessionXml.SessionToXml(stored, null));
        }

        public Stream ExportCurrentSession(ISession session)
        {
            var stored = session as StoredSession;
            IClient client = stored != null && stored.Client != null ? stored.Client : CurrentClient;
            var stream = new MemoryStream();
            SessionXml.SessionToXml(session, client).Save(stream);
            stream.Position = 0;
            return stream;
        }

        public ISession NewSession(ModuleId moduleId, bool temporary, IClient client)
        {
            var session = new StoredSession(moduleId, DateTime.Now, client);
            if (!temporary)
                SaveSession(session);
            return session;
        }

        public ISession LoadSession(string path, ModuleId moduleId)
        {
            StoredClient client;
            StoredSession exported = SessionXml.ReadExport(path, out client);
            var session = new StoredSession(moduleId, exported.CreateDate, client) { Name = exported.Name };
            session.SetContent(((MemoryStream)exported.Settings).ToArray(), exported.Tests);
            loadedClient = client;
            return session;
        }

        public IClient GetcurrentClient()
        {
            return loadedClient ?? CurrentClient;
        }

        private string ClientFolder(IClient client)
        {
            return Path.Combine(clientsFolder, client.UniqueId.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes the file, creating its folder; a full disk gives NoAvailableSpaceException.
        /// </summary>
        internal static void Write(string path, XDocument document)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                document.Save(path);
            }
            catch (IOException ex) when ((ex.HResult & 0xFFFF) == 112 || (ex.HResult & 0xFFFF) == 39)
            {
                throw new NoAvailableSpaceException("No space left to store " + path, ex);
            }
        }
    }
}
