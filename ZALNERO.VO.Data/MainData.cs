using System.Collections.Generic;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// The module's sessions: the actual one, made in memory, and the stored ones of the client.
    /// </summary>
    public class MainData
    {
        private static MainData instance;

        private MainData()
        {
            ActualSession = new SessionData();
            HistoricalSessions = new List<SessionData>();
        }

        /// <summary>
        /// The module's data; <paramref name="createNew"/> starts over with a new actual session and no
        /// stored ones. The name is not used.
        /// </summary>
        public static MainData Instance(bool createNew, string name)
        {
            if (createNew || instance == null)
            {
                instance = new MainData();
            }
            return instance;
        }

        public SessionData ActualSession { get; private set; }

        public IList<SessionData> HistoricalSessions { get; private set; }
    }
}
