using System;
using ZALNERO.AUD.AUDData;
using ZenveNo.DatabaseInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.RrecoveryTools;

namespace ZALNERO.AUD.AUDLogic
{
    /// <summary>
    /// The session being tested and the one shown, their saving to the suite's store, and the
    /// backup of the session in progress the recovery dialog offers after a crash.
    /// </summary>
    public class SessionManager
    {
        public const string BackUpFileName = "AUDBackup.xml";

        private readonly MainLogic mainLogic;
        private RecoveryHelper recoveryHelper;
        private Session currentSession;
        private Session selectedSession;

        public SessionManager(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
            currentSession = new Session { Protocol = mainLogic.ProtocolManager.CurrentProtocol };
        }

        public Session CurrentSession
        {
            get { return currentSession; }
        }

        /// <summary>
        /// The session shown; the current one unless another was picked.
        /// </summary>
        public Session SelectedSession
        {
            get { return selectedSession ?? currentSession; }
            set { selectedSession = value; }
        }

        public event Action<Session> CurrentSessionChanged;

        /// <summary>
        /// Raised when the session in progress takes a result (each test's store backs it up), so
        /// the screen shows what a key of the unit stored.
        /// </summary>
        public event Action<Session> CurrentSessionStored;

        private IDatabase Database
        {
            get { return mainLogic.Suite == null ? null : mainLogic.Suite.Database; }
        }

        private RecoveryHelper RecoveryHelper
        {
            get
            {
                if (recoveryHelper == null && mainLogic.Suite != null)
                    recoveryHelper = new RecoveryHelper(BackUpFileName, Database, mainLogic.Suite.SuiteSettingsPath);
                return recoveryHelper;
            }
        }

        /// <summary>
        /// Writes the current session into a new session of the current client in the store and
        /// returns it; null without a store. An empty session is not saved.
        /// </summary>
        public ISession SaveCurrentSession()
        {
            IDatabase database = Database;
            if (database == null || currentSession.IsEmpty)
                return null;
            IExportHelpers store = database.GetInterface<IExportHelpers>();
            if (store == null)
                return null;
            ISession session = store.NewSession(ModuleId.AUD, false, database.CurrentClient);
            currentSession.Save(session);
            return session;
        }

        /// <summary>
        /// Drops the current session's results and starts a new one with the current protocol.
        /// </summary>
        public void ClearCurrentSession()
        {
            currentSession = new Session { Protocol = mainLogic.ProtocolManager.CurrentProtocol };
            selectedSession = null;
            if (CurrentSessionChanged != null)
                CurrentSessionChanged(currentSession);
        }

        /// <summary>
        /// Reads a stored session of the store.
        /// </summary>
        public Session LoadSession(ISession session)
        {
            session.Load();
            return new Session(session);
        }

        /// <summary>
        /// Writes the current session to the backup file in the suite's recovery folder.
        /// </summary>
        public void BackUpCurrentSession()
        {
            if (CurrentSessionStored != null)
                CurrentSessionStored(currentSession);
            RecoveryHelper helper = RecoveryHelper;
            if (helper == null)
                return;
            ISession backup = helper.NewSessionToMakeBackUp(ModuleId.AUD);
            if (backup == null)
                return;
            currentSession.Save(backup);
            helper.GenerateBackUpFile(backup);
        }

        public bool HasBackUpFile()
        {
            return RecoveryHelper != null && RecoveryHelper.HasBackUpFile();
        }

        /// <summary>
        /// The session of the backup file, or null when there is none.
        /// </summary>
        public Session LoadBackUpSession()
        {
            RecoveryHelper helper = RecoveryHelper;
            if (helper == null)
                return null;
            helper.LoadBackUpFile(ModuleId.AUD);
            ISession backup = helper.GetBackUpSession();
            return backup == null ? null : new Session(backup);
        }

        public string GetBackUpClientInformation()
        {
            return RecoveryHelper == null ? string.Empty : RecoveryHelper.GetRecoveryClientInformation();
        }

        public void DeleteBackUpFile()
        {
            if (RecoveryHelper != null)
                RecoveryHelper.DeleteBackUpFile();
        }
    }
}
