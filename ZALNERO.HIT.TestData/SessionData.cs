using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// A HIT session: the protocol it was measured with and the curves of each of its tests (in the
    /// protocol's order). The actual session is the one being measured; older sessions picked from
    /// the session list are shown read-only.
    /// </summary>
    public class SessionData
    {
        public SessionData(ProtocolSetup settings, bool isActualSession)
        {
            Settings = settings;
            IsActualSession = isActualSession;
            SessionDate = DateTime.Now;
            TestDataSets = new List<TestDataSet>();
        }

        public ProtocolSetup Settings { get; set; }

        public bool IsActualSession { get; set; }

        public DateTime SessionDate { get; set; }

        /// <summary>
        /// The key of the session in the suite's store; 0 until it is saved.
        /// </summary>
        public long SessionId { get; set; }

        public List<TestDataSet> TestDataSets { get; private set; }

        public override string ToString()
        {
            return SessionDate.ToString("g");
        }
    }
}
