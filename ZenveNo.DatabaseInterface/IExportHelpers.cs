using System.IO;

namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// Writes a session to a stream and reads it back from a file, outside the client's stored
    /// sessions.
    /// </summary>
    public interface IExportHelpers
    {
        /// <summary>
        /// The session with its client, as a stream that LoadSession can read back from a file.
        /// </summary>
        Stream ExportCurrentSession(ISession session);

        /// <summary>
        /// A new session of the module for the client. A temporary session is kept in memory
        /// only; otherwise it is stored with the client's sessions at once.
        /// </summary>
        ISession NewSession(ModuleId moduleId, bool temporary, IClient client);

        /// <summary>
        /// Reads an exported session from the file; it then belongs to the module given.
        /// </summary>
        ISession LoadSession(string path, ModuleId moduleId);

        /// <summary>
        /// The client of the session LoadSession read last, or the database's current client
        /// when none has been read.
        /// </summary>
        IClient GetcurrentClient();
    }
}
