using System.Collections.Generic;

namespace ZenveNo.DatabaseInterface.Session.QueryObjects
{
    /// <summary>
    /// Lists the stored sessions of a client; reached through IDatabase.GetInterface.
    /// </summary>
    public interface ISessionQuery
    {
        /// <summary>
        /// The client's stored sessions, oldest first.
        /// </summary>
        IList<ISession> GetSessions(IClient client);
    }
}
