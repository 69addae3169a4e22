using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.DatabaseInterface;
using ZenveNo.DatabaseInterface.Session.QueryObjects;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// The HIT module's logic: the protocols (kept in Protocols.xml in the HIT settings folder), the
    /// current protocol and ear, the sessions (SessionLogic) and the connection to the suite and the
    /// unit. The suite creates it without arguments and hands it the suite logic and the unit with
    /// Initialize; the screens reach it through Instance.
    /// </summary>
    public class MainLogic : IModule
    {
        private const string ProtocolFileName = "Protocols.xml";

        private const string BackUpFileName = "SessionBackUp.xml";

        private static MainLogic instance;

        private ProtocolSetup currentProtocol;

        private EarSide currentEarSide = EarSide.Left;

        private bool activated;

        /// <summary>
        /// The store's session each saved HIT session is kept in, by the HIT session's id.
        /// </summary>
        private readonly Dictionary<long, ISession> storedSessions = new Dictionary<long, ISession>();

        public MainLogic()
        {
            instance = this;
            Protocols = new List<ProtocolSetup>();
            SessionLogic = new SessionLogic(this);
        }

        public static MainLogic Instance
        {
            get { return instance; }
        }

        public event NewProtocolSelectedDelegate NewProtocolSelectedEvent;

        public event ProtocolChangedDelegate ProtocolChangedEvent;

        public event ProtocolDeletedDelegate ProtocolDeletedEvent;

        public event EarSideChanged EarSideChangedEvent;

        public event ActivatedChangedDelegate ActivatedChanged;

        public event PrintRequestedDelegate PrintRequested;

        public event MinimizeWindowRequestedDelegate MinimizeWindowRequested;

        public event MinimizeWindowRequestedDelegate MaximizeWindowRequested;

        public ISuiteLogic SuiteLogic { get; private set; }

        public IGeneralHardware Hardware { get; private set; }

        public SessionLogic SessionLogic { get; private set; }

        public List<ProtocolSetup> Protocols { get; private set; }

        public SettingsData.GeneralSettings GeneralSettings
        {
            get { return SettingsData.GeneralSettings.Instance; }
        }

        /// <summary>
        /// Set while a remote control drives the module; the screen then takes no input.
        /// </summary>
        public bool RemoteControlEnabled { get; set; }

        public bool Activated
        {
            get { return activated; }
            set
            {
                activated = value;
                ActivatedChangedDelegate handler = ActivatedChanged;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        public EarSide CurrentEarSide
        {
            get { return currentEarSide; }
            set
            {
                currentEarSide = value;
                EarSideChanged handler = EarSideChangedEvent;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        /// <summary>
        /// Setting the current protocol makes it the protocol of the actual session.
        /// </summary>
        public ProtocolSetup CurrentProtocol
        {
            get { return currentProtocol; }
            set
            {
                if (currentProtocol != null)
                {
                    currentProtocol.IsCurrentProtocol = false;
                }
                currentProtocol = value;
                currentProtocol.IsCurrentProtocol = true;
                if (SessionLogic.SelectedSession != null)
                {
                    SessionLogic.ApplyProtocol(value);
                }
                NewProtocolSelectedDelegate handler = NewProtocolSelectedEvent;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        /// <summary>
        /// Connects the module to the suite and the unit, reads the protocols (a first start gets a
        /// manual protocol with a response curve) and makes the last active one current.
        /// </summary>
        public void Initialize(ISuiteLogic suiteLogic, IGeneralHardware hardware)
        {
            SuiteLogic = suiteLogic;
            Hardware = hardware;
            Utilities.SetSettingsFolderPath(Path.Combine(suiteLogic.SuiteSettingsPath, "HIT"));
            LoadProtocols();
            if (Protocols.Count == 0)
            {
                ProtocolSetup manual = new ProtocolSetup();
                manual.ProtocolName = "Manual";
                manual.ProtocolType = ProtocolType.Manual;
                TestSetupCommon response = new TestSetupCommon(HITTestTypes.ResponseCurve, ProtocolType.Manual);
                response.TestName = HITTestTypes.ResponseCurve.ToString();
                manual.Tests.Add(response);
                Protocols.Add(manual);
                SaveProtocols();
            }
            currentProtocol = GetProtocolByGuid(GeneralSettings.LastActiveProtocol) ?? Protocols[0];
            currentProtocol.IsCurrentProtocol = true;
        }

        public ProtocolSetup GetProtocolByName(string name)
        {
            return Protocols.Find(p => p.ProtocolName == name);
        }

        public ProtocolSetup GetProtocolByGuid(Guid guid)
        {
            return Protocols.Find(p => p.Guid == guid);
        }

        public bool ProtocolNameExist(string name)
        {
            return GetProtocolByName(name) != null;
        }

        public void SetCurrentProtocol(string name)
        {
            ProtocolSetup protocol = GetProtocolByName(name);
            if (protocol != null)
            {
                CurrentProtocol = protocol;
            }
        }

        public void SetLastActiveProtocol(Guid guid)
        {
            GeneralSettings.LastActiveProtocol = guid;
            GeneralSettings.SaveSettings();
        }

        public void InsertNewProtocol(ProtocolSetup protocol)
        {
            Protocols.Add(protocol);
            SaveProtocols();
        }

        /// <summary>
        /// A temporary protocol (changed settings tried without saving) replaces any earlier one
        /// and becomes current; it is never written to the protocol file.
        /// </summary>
        public void InsertTemporaryProtocol(ProtocolSetup protocol)
        {
            Protocols.RemoveAll(p => p.TemporaryMode);
            protocol.TemporaryMode = true;
            Protocols.Add(protocol);
            CurrentProtocol = protocol;
        }

        public void DeleteTemporaryProtocol()
        {
            Protocols.RemoveAll(p => p.TemporaryMode);
        }

        /// <summary>
        /// Replaces the protocol stored under the old name with the changed one.
        /// </summary>
        public void UpdateProtocol(ProtocolSetup protocol, string oldName)
        {
            int index = Protocols.FindIndex(p => p.ProtocolName == oldName && !p.TemporaryMode);
            if (index < 0)
            {
                index = Protocols.FindIndex(p => p.Guid == protocol.Guid);
            }
            if (index >= 0)
            {
                Protocols[index] = protocol;
            }
            else
            {
                Protocols.Add(protocol);
            }
            SaveProtocols();
            if (protocol.IsCurrentProtocol)
            {
                currentProtocol = protocol;
                SessionLogic.ApplyProtocol(protocol);
            }
            ProtocolChangedDelegate handler = ProtocolChangedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        public void DeleteProtocol(ProtocolSetup protocol)
        {
            Protocols.RemoveAll(p => p.Guid == protocol.Guid);
            SaveProtocols();
            if (currentProtocol != null && currentProtocol.Guid == protocol.Guid && Protocols.Count > 0)
            {
                CurrentProtocol = Protocols[0];
            }
            ProtocolDeletedDelegate handler = ProtocolDeletedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Stores the protocol (replacing the one with its Guid); true once written.
        /// </summary>
        public bool SaveSettings(ProtocolSetup protocol)
        {
            if (!Protocols.Contains(protocol) && GetProtocolByGuid(protocol.Guid) != null)
            {
                Protocols[Protocols.FindIndex(p => p.Guid == protocol.Guid)] = protocol;
            }
            SaveProtocols();
            return true;
        }

        /// <summary>
        /// Writes the protocol with its print template into a protocol file: a compressed XML
        /// document whose root holds the template first and the protocol second.
        /// </summary>
        public void Export(string fileName, ProtocolSetup protocol, string printTemplate)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(ProtocolRootName());
            doc.AppendChild(root);
            XmlElement template = doc.CreateElement("PrintTemplate");
            template.InnerText = printTemplate ?? string.Empty;
            root.AppendChild(template);
            XmlElement element = doc.CreateElement("Protocol");
            protocol.SaveSettings(element);
            root.AppendChild(element);
            using (FileStream file = File.Create(fileName))
            using (GZipStream zip = new GZipStream(file, CompressionMode.Compress))
            {
                doc.Save(zip);
            }
        }

        /// <summary>
        /// Unpacks a protocol file into a temporary folder: protocolPath gets the protocol XML and
        /// printTemplatePath the template (empty when the file has none). A file that is no protocol
        /// file leaves protocolPath empty.
        /// </summary>
        public void PrepareSettingsForImport(string fileName, ref string protocolPath, ref string printTemplatePath)
        {
            protocolPath = string.Empty;
            printTemplatePath = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                using (FileStream file = File.OpenRead(fileName))
                using (GZipStream zip = new GZipStream(file, CompressionMode.Decompress))
                {
                    doc.Load(zip);
                }
            }
            catch (InvalidDataException)
            {
                return;
            }
            catch (IOException)
            {
                return;
            }
            catch (XmlException)
            {
                return;
            }
            string folder = Path.Combine(Path.GetTempPath(), "HIT" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            XmlNode template = doc.DocumentElement.FirstChild;
            if (template != null && template.InnerText.Length > 0)
            {
                printTemplatePath = Path.Combine(folder, "PrintTemplate.xml");
                File.WriteAllText(printTemplatePath, template.InnerText, Encoding.UTF8);
            }
            protocolPath = Path.Combine(folder, "Protocol.xml");
            doc.Save(protocolPath);
        }

        /// <summary>
        /// Saves the session's curves (with its protocol) among the current client's sessions in the
        /// suite's store; the saved session is listed after the actual one. Without a store or a
        /// client nothing is saved.
        /// </summary>
        public void SaveSession(SessionData session)
        {
            IDatabase database = SuiteLogic == null ? null : SuiteLogic.Database;
            IExportHelpers store = database == null || database.CurrentClient == null ? null : database.GetInterface<IExportHelpers>();
            if (store == null)
            {
                return;
            }
            if (session.SessionId == 0)
            {
                session.SessionId = DateTime.Now.Ticks;
            }
            ISession target;
            if (!storedSessions.TryGetValue(session.SessionId, out target))
            {
                target = store.NewSession(ModuleId.HIT, false, database.CurrentClient);
                storedSessions[session.SessionId] = target;
            }
            WriteSession(target, session);
            if (!SessionLogic.Sessions.Exists(s => !s.IsActualSession && s.SessionId == session.SessionId))
            {
                SessionData stored = ReadSession(target);
                SessionLogic.Sessions.Insert(Math.Min(1, SessionLogic.Sessions.Count), stored);
            }
        }

        /// <summary>
        /// The current client's stored HIT sessions, newest first.
        /// </summary>
        public List<SessionData> LoadStoredSessions()
        {
            List<SessionData> sessions = new List<SessionData>();
            IDatabase database = SuiteLogic == null ? null : SuiteLogic.Database;
            ISessionQuery query = database == null || database.CurrentClient == null ? null : database.GetInterface<ISessionQuery>();
            if (query == null)
            {
                return sessions;
            }
            foreach (ISession stored in query.GetSessions(database.CurrentClient))
            {
                if (stored.Module != ModuleId.HIT)
                {
                    continue;
                }
                SessionData session = ReadSession(stored);
                storedSessions[session.SessionId] = stored;
                sessions.Add(session);
            }
            sessions.Sort((a, b) => b.SessionDate.CompareTo(a.SessionDate));
            return sessions;
        }

        /// <summary>
        /// Writes the session (protocol and curves) into a session of the store: its settings
        /// stream holds the session's XML.
        /// </summary>
        public void WriteSession(ISession target, SessionData session)
        {
            if (session == SessionLogic.SelectedSession)
            {
                SessionLogic.CollectTestData();
            }
            target.Settings.SetLength(0);
            SessionFile.ToXml(session).Save(target.Settings);
            target.Settings.Position = 0;
        }

        /// <summary>
        /// The HIT session a session of the store holds.
        /// </summary>
        public SessionData ReadSession(ISession source)
        {
            source.Load();
            source.Settings.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(source.Settings);
            return SessionFile.FromXml(doc);
        }

        /// <summary>
        /// The curves of a recovered session come back into the actual session.
        /// </summary>
        public void RestoreSession(ISession backup)
        {
            SessionData restored = ReadSession(backup);
            SessionData actual = SessionLogic.Sessions.Find(s => s.IsActualSession);
            if (actual == null)
            {
                return;
            }
            actual.TestDataSets.Clear();
            actual.TestDataSets.AddRange(restored.TestDataSets);
            foreach (TestDataSet set in actual.TestDataSets)
            {
                foreach (TestData.TestData testData in set.Tests)
                {
                    testData.ReadOnly = false;
                }
            }
            SessionLogic.SelectSession(actual);
        }

        /// <summary>
        /// The backup of the actual session kept while it has unsaved curves.
        /// </summary>
        public string BackUpFilePath
        {
            get { return Utilities.SettingsFolderPath() + BackUpFileName; }
        }

        public void DeleteBackUpFile()
        {
            if (File.Exists(BackUpFilePath))
            {
                File.Delete(BackUpFilePath);
            }
        }

        public void RequestPrint(PrintMode printMode)
        {
            PrintRequestedDelegate handler = PrintRequested;
            if (handler != null)
            {
                handler(printMode, currentProtocol.PrintTemplateID);
            }
        }

        public void RequestMinimizeWindow()
        {
            MinimizeWindowRequestedDelegate handler = MinimizeWindowRequested;
            if (handler != null)
            {
                handler();
            }
        }

        public void RequestMaximizeWindow()
        {
            MinimizeWindowRequestedDelegate handler = MaximizeWindowRequested;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// The test logic for the kind of test the setup describes.
        /// </summary>
        public static TestLogic CreateTestLogic(MainLogic mainLogic, TestSetup setup)
        {
            switch (setup.TestType)
            {
                case HITTestTypes.ResponseCurve:
                case HITTestTypes.OSPL90:
                case HITTestTypes.CoilResponseCurve:
                    return new ResponseLogic(mainLogic, setup);
                case HITTestTypes.GainCurve:
                case HITTestTypes.FullOnGain:
                case HITTestTypes.CoilFullOnGain:
                    return new GainLogic(mainLogic, setup);
                case HITTestTypes.SingleFrequency:
                    return new SingleFrequencyLogic(mainLogic, setup);
                case HITTestTypes.InputOutput:
                    return new InputOutputLogic(mainLogic, setup);
                case HITTestTypes.BatteryDrain:
                    return new BatteryCurrentLogic(mainLogic, setup);
                case HITTestTypes.HarmonicDistortion:
                case HITTestTypes.CoilHarmonicDistortion:
                    return new HarmonicDistortionLogic(mainLogic, setup);
                case HITTestTypes.IntermodulationDistortion:
                    return new IntermodulationDistortionLogic(mainLogic, setup);
                case HITTestTypes.AttackRecovery:
                    return new AttackRecoveryLogic(mainLogic, setup);
                case HITTestTypes.ReferenceTestGain:
                    return new ReferenceTestGainLogic(mainLogic, setup);
                case HITTestTypes.ResponseGainInputOutput:
                    return new ResponseGainInputOutputLogic(mainLogic, (TestSetupResponseGainInputOutput)setup);
                default:
                    return new TestLogic(mainLogic, setup);
            }
        }

        private static string ProtocolRootName()
        {
            return ZALNERO.HIT.SettingsUI.Properties.ResourceMessageStrings.textFilterProtocol.ToLowerInvariant();
        }

        private void LoadProtocols()
        {
            Protocols.Clear();
            string path = Utilities.SettingsFolderPath() + ProtocolFileName;
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Protocol"))
            {
                ProtocolSetup protocol = new ProtocolSetup();
                protocol.LoadSettings(element, false);
                Protocols.Add(protocol);
            }
        }

        private void SaveProtocols()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Protocols");
            doc.AppendChild(root);
            foreach (ProtocolSetup protocol in Protocols)
            {
                if (protocol.TemporaryMode)
                {
                    continue;
                }
                XmlElement element = doc.CreateElement("Protocol");
                protocol.SaveSettings(element);
                root.AppendChild(element);
            }
            doc.Save(Utilities.SettingsFolderPath() + ProtocolFileName);
        }
    }
}
