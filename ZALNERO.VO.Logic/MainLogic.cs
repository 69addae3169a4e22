using System;
using System.Collections.Generic;
using ZALNERO.VO.Common;
using ZALNERO.VO.Data;
using ZALNERO.VO.SettingsData;
using ZenveNo.DatabaseInterface;
using ZenveNo.DatabaseInterface.Session.QueryObjects;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.XmlTools;

namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// The logic of the video-otoscopy module (created by the suite's ModuleCreator): the sessions
    /// (SessionLogic), the protocol setup, and the ear side being captured. The last one created is
    /// MainLogic.Instance, which the module's controls reach.
    /// </summary>
    public class MainLogic : IModule
    {
        private static MainLogic instance;

        private readonly SessionLogic sessionLogic;
        private ProtocolSetup protocol;
        private EarSide currentEarSide = EarSide.Right;

        public MainLogic()
        {
            instance = this;
            VOSettingsNames.Register(VOSettings.Default);
            MainData.Instance(true, string.Empty);
            sessionLogic = new SessionLogic();
            sessionLogic.ResetSession();
            protocol = new ProtocolSetup();
        }

        public static MainLogic Instance
        {
            get { return instance; }
        }

        public event EarSideChanged earSideChangedEvent;

        public event ProtocolChangedDelegate ProtocolChangedEvent;

        public ISuiteLogic SuiteLogic { get; private set; }

        public SessionLogic SessionLogic
        {
            get { return sessionLogic; }
        }

        public ProtocolSetup Protocol
        {
            get { return protocol; }
        }

        public EarSide CurrentEarSide
        {
            get { return currentEarSide; }
            set
            {
                if (currentEarSide != value)
                {
                    currentEarSide = value;
                    if (earSideChangedEvent != null)
                    {
                        earSideChangedEvent(value);
                    }
                }
            }
        }

        /// <summary>
        /// Joins the module to the suite: loads the protocol setup and the client's stored sessions of
        /// this module, and reloads them whenever the suite's sessions change.
        /// </summary>
        public void Initialize(ISuiteLogic suiteLogic)
        {
            SuiteLogic = suiteLogic;
            protocol.Load();
            suiteLogic.SessionsChanged += new EventHandler(SuiteLogic_SessionsChanged);
            LoadHistoricalSessions();
        }

        /// <summary>
        /// Takes a protocol setup the user applied: stores it and tells the module's controls.
        /// </summary>
        public void ChangeProtocol(ProtocolSetup newProtocol)
        {
            protocol = newProtocol;
            protocol.Save();
            if (ProtocolChangedEvent != null)
            {
                ProtocolChangedEvent(protocol);
            }
        }

        /// <summary>
        /// Writes the actual session (report, images and videos) into a session record of the store.
        /// </summary>
        public void SaveSession(ISession destination)
        {
            sessionLogic.ActualSession.Save(XmlHelper.CreateDocument("MyClass"), destination);
        }

        private void SuiteLogic_SessionsChanged(object sender, EventArgs e)
        {
            LoadHistoricalSessions();
        }

        private void LoadHistoricalSessions()
        {
            sessionLogic.HistoricalSessions.Clear();
            IDatabase database = SuiteLogic.Database;
            ISessionQuery query = database == null ? null : database.GetInterface<ISessionQuery>();
            if (query == null || database.CurrentClient == null)
            {
                return;
            }
            foreach (ISession session in query.GetSessions(database.CurrentClient))
            {
                if (session.Module == ModuleId.VO)
                {
                    SessionData stored = new SessionData(null);
                    stored.LoadSessionDatesOnly(session);
                    sessionLogic.HistoricalSessions.Add(stored);
                }
            }
        }
    }
}
