using System.IO;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The REM module's logic, as the suite's start creates it (part 001 ModuleCreator): the
    /// protocols (ProtocolManager), the sessions in the store (SessionManager), the tests of the
    /// shown session (SessionLogic), the ear measured and the connection to the suite and the
    /// unit. The suite hands it the suite logic and the unit with Initialize; the screens reach it
    /// through Instance.
    /// </summary>
    public class MainLogic : IModule
    {
        private static MainLogic instance;

        private EarSide currentEarSide = EarSide.Left;

        private bool swapReferenceMicrophone;

        private bool activated;

        public MainLogic()
        {
            instance = this;
            ProtocolManager = new ProtocolManager(this);
            SessionLogic = new SessionLogic(this);
            SessionManager = new SessionManager(this);
            ClientAge = ZenveNo.FittingPrescription.Age.Adult;
        }

        public static MainLogic Instance
        {
            get { return instance; }
        }

        public event EarSideChanged EarSideChangedEvent;

        public event SwapReferenceMicrophoneChangedDelegate SwapReferenceMicrophoneChangedEvent;

        public event ShowWarningDelegate ShowWarningEvent;

        public event ActivatedChangedDelegate ActivatedChanged;

        public ISuiteLogic SuiteLogic { get; private set; }

        public IGeneralHardware Hardware { get; private set; }

        public ProtocolManager ProtocolManager { get; private set; }

        public SessionLogic SessionLogic { get; private set; }

        public SessionManager SessionManager { get; private set; }

        public SettingsData.GeneralSettings GeneralSettings
        {
            get { return SettingsData.GeneralSettings.Instance; }
        }

        /// <summary>
        /// The age of the client the targets are computed for.
        /// </summary>
        public ZenveNo.FittingPrescription.Age ClientAge { get; set; }

        /// <summary>
        /// The folder the prescription engines are installed in (beside the suite's programs).
        /// </summary>
        public string ApplicationPath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory; }
        }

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
        /// The reference microphone of the left ear measures the right one and the other way round.
        /// </summary>
        public bool SwapReferenceMicrophone
        {
            get { return swapReferenceMicrophone; }
            set
            {
                swapReferenceMicrophone = value;
                SwapReferenceMicrophoneChangedDelegate handler = SwapReferenceMicrophoneChangedEvent;
                if (handler != null)
                {
                    handler();
                }
            }
        }

        /// <summary>
        /// Connects the module to the suite and the unit, reads the general settings and the
        /// protocols from the REM settings folder and starts a session with the current protocol.
        /// </summary>
        public void Initialize(ISuiteLogic suiteLogic, IGeneralHardware hardware)
        {
            SuiteLogic = suiteLogic;
            Hardware = hardware;
            string folder = Path.Combine(suiteLogic.SuiteSettingsPath, "REM");
            Directory.CreateDirectory(folder);
            SettingsData.GeneralSettings.SetSettingsFolder(folder);
            ProtocolManager.Load(folder);
            SessionLogic.SelectSession(new TestData.SessionData(ProtocolManager.CurrentProtocol, true));
        }

        /// <summary>
        /// Passes a message for the user to the screen.
        /// </summary>
        public void ShowWarning(string text)
        {
            ShowWarningDelegate handler = ShowWarningEvent;
            if (handler != null)
            {
                handler(text);
            }
        }
    }
}
