using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using ZALNERO.AUD.AUDTestUIPrint;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.AudiometerCore.Calibration;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.AUD.AUDLogic
{
    /// <summary>
    /// The AUD module's logic, as the suite's start creates it (part 001 ModuleCreator): the
    /// protocols, the sessions, one test logic a test type and the test in use, on the unit the
    /// suite hands over in Initialize.
    /// </summary>
    public class MainLogic : IModule
    {
        private readonly Dictionary<TestType, TestLogicBase> testLogics = new Dictionary<TestType, TestLogicBase>();
        private IGeneralHardware hardware;
        private TestLogicBase currentTestLogic;
        private bool activated;

        public MainLogic()
        {
            ProtocolManager = new ProtocolManager(null);
            SessionManager = new SessionManager(this);
            FeatureAvailability = new Availability(this);
            GeneralSettings = new GeneralSettingsData();
        }

        /// <summary>
        /// Joins the suite: its settings folder holds the protocols, its database the sessions.
        /// The test logics start anew.
        /// </summary>
        public void Initialize(ISuiteLogic suiteLogic, IGeneralHardware hardware)
        {
            Suite = suiteLogic;
            ProtocolManager = new ProtocolManager(suiteLogic == null ? null : suiteLogic.SuiteSettingsPath);
            SessionManager = new SessionManager(this);
            GeneralSettings = GeneralSettingsData.Load(suiteLogic == null ? null : suiteLogic.SuiteSettingsPath);
            testLogics.Clear();
            currentTestLogic = null;
            if (EventHasBeenReset != null)
                EventHasBeenReset();
            Hardware = hardware;
            PrintWizard printWizard = suiteLogic == null ? null : suiteLogic.GetInterface<PrintWizard>();
            if (printWizard != null)
            {
                foreach (Func<IEnumerable<ISession>, IPrintable> create in PrintElementCreators)
                    printWizard.AddElementCreator(create);
                if (printWizard.GetTemplate(DefaultPrintTemplateId).Length == 0)
                    printWizard.AddTemplate(ZenveNo.UI.Logic.Serializer.XmlSerialize(DefaultPrintTemplate()));
            }
        }

        /// <summary>
        /// The template a protocol without one of its own prints with.
        /// </summary>
        public const string DefaultPrintTemplateId = "AUD";

        /// <summary>
        /// The AUD page the suite's print wizard is given when it has none: the client and the
        /// date at the top, the audiogram with the symbol legend and the speech table beside it,
        /// the audiogram table below. The audiogram element holds the two masking tables under
        /// its chart, which get their room first (PrintUIAudiogram.Resize): its height leaves the
        /// chart about as high as the element is wide. It is given its settings (the defaults):
        /// without any, it prints no threshold marks.
        /// </summary>
        public static PrintTemplate DefaultPrintTemplate()
        {
            var template = new PrintTemplate { Id = DefaultPrintTemplateId, Name = DefaultPrintTemplateId };
            template.Elements.Add(new TemplateElement { Name = new ZenveNo.PrintWizard.GeneralPrintElements.ClientInfo(null).PrintName, X = 75, Y = 40, Width = 450, Height = 120 });
            template.Elements.Add(new TemplateElement { Name = new ZenveNo.PrintWizard.GeneralPrintElements.DateTime().PrintName, X = 550, Y = 40, Width = 200, Height = 40 });
            template.Elements.Add(new TemplateElement { Name = AUDTestUIPrint.PrintElements.AUDGRAPH, X = 75, Y = 170, Width = 450, Height = 760, Settings = ZenveNo.UI.Logic.Serializer.XmlSerialize(new PrintElementSettings()) });
            template.Elements.Add(new TemplateElement { Name = new PrintUISymbols().PrintName, X = 550, Y = 170, Width = 200, Height = 250 });
            template.Elements.Add(new TemplateElement { Name = new PrintUISpeechTable().PrintName, X = 550, Y = 440, Width = 200, Height = 490 });
            template.Elements.Add(new TemplateElement { Name = new PrintUIAudiogramTable().PrintName, X = 75, Y = 940, Width = 675, Height = 150 });
            return template;
        }

        /// <summary>
        /// The AUD page elements (part 007) the suite's print wizard can lay on a page.
        /// </summary>
        public static readonly Func<IEnumerable<ISession>, IPrintable>[] PrintElementCreators =
        {
            sessions => new PrintUIAudiogram(sessions),
            sessions => new PrintUIAudiogramTable(sessions),
            sessions => new PrintUISpeech(sessions),
            sessions => new PrintUISpeechTable(sessions),
            sessions => new PrintUISISI(sessions),
            sessions => new PrintUIMLD(sessions),
            sessions => new PrintUIQuickSin(sessions),
            sessions => new PrintUIWRComments(sessions),
            sessions => new PrintUISymbols(true),
            sessions => new PrintUIReport(sessions)
        };

        public ISuiteLogic Suite { get; private set; }

        public ProtocolManager ProtocolManager { get; private set; }

        public SessionManager SessionManager { get; private set; }

        public IAvailability FeatureAvailability { get; private set; }

        /// <summary>
        /// The settings that hold for every protocol (standards, shortcuts, ...).
        /// </summary>
        public GeneralSettingsData GeneralSettings { get; private set; }

        /// <summary>
        /// The names of the audiometric standards of the tone or the speech test, as the unit's
        /// standards document lists them.
        /// </summary>
        public IEnumerable<string> GetStandards(TestType testType)
        {
            XmlDocument standards = AudiometerStandard.LoadAudiometerStandard();
            foreach (XmlAttribute name in standards.SelectNodes(testType == TestType.Speech ? "/AudiometerStandards/SpeechStandard/@Name" : "/AudiometerStandards/ToneStandard/@Name"))
                yield return name.Value;
        }

        /// <summary>
        /// The standard chosen for the tone or the speech test; the first one until one is chosen.
        /// </summary>
        public string GetStandard(TestType testType)
        {
            string chosen = testType == TestType.Speech ? GeneralSettings.SpeechStandard : GeneralSettings.ToneStandard;
            return chosen ?? GetStandards(testType).FirstOrDefault();
        }

        /// <summary>
        /// The unit the tests play on; null without one.
        /// </summary>
        public IGeneralHardware Hardware
        {
            get { return hardware; }
            set
            {
                hardware = value;
                if (HardwareChanged != null)
                    HardwareChanged(value);
            }
        }

        public IGeneralHardware InternalHardware
        {
            get { return hardware; }
        }

        /// <summary>
        /// True while the module is the one the suite shows.
        /// </summary>
        public bool Activated
        {
            get { return activated; }
            set
            {
                if (activated == value)
                    return;
                activated = value;
                if (ActivatedChanged != null)
                    ActivatedChanged(value);
            }
        }

        public TestLogicBase CurrentTestLogic
        {
            get { return currentTestLogic ?? (currentTestLogic = GetTestLogic(TestType.Tone)); }
        }

        public event Action<TestType> CurrentTestLogicChanged;
        public event Action EventHasBeenReset;
        public event Action<IGeneralHardware> HardwareChanged;
        public event Action<bool> ActivatedChanged;
        public event Action TransferRequested;
        public event Action ExportAllRequested;
        public event Action TemporarySetupRequested;

        /// <summary>
        /// The logic of the test type, made at its first use.
        /// </summary>
        public TestLogicBase GetTestLogic(TestType testType)
        {
            TestLogicBase logic;
            if (!testLogics.TryGetValue(testType, out logic))
            {
                logic = CreateTestLogic(testType);
                testLogics.Add(testType, logic);
            }
            return logic;
        }

        public void SetCurrentTestLogic(TestType testType)
        {
            TestLogicBase logic = GetTestLogic(testType);
            if (logic == currentTestLogic)
                return;
            if (currentTestLogic != null)
            {
                currentTestLogic.ToneSwitchChannel1 = false;
                currentTestLogic.ToneSwitchChannel2 = false;
            }
            currentTestLogic = logic;
            if (CurrentTestLogicChanged != null)
                CurrentTestLogicChanged(testType);
        }

        public void RequestPrint(PrintMode printMode, string printTemplateId)
        {
            if (Suite != null)
                Suite.Print(printMode, printTemplateId);
        }

        public void Transfer()
        {
            if (TransferRequested != null)
                TransferRequested();
        }

        public void ExportAll()
        {
            if (ExportAllRequested != null)
                ExportAllRequested();
        }

        public void OpenTemporarySetup()
        {
            if (TemporarySetupRequested != null)
                TemporarySetupRequested();
        }

        private TestLogicBase CreateTestLogic(TestType testType)
        {
            switch (testType)
            {
                case TestType.Tone:
                    return new ToneLogic(this);
                case TestType.ToneDecay:
                    return new ToneDecayLogic(this);
                case TestType.Speech:
                    return new SpeechLogic(this);
                case TestType.Weber:
                    return new WeberLogic(this);
                case TestType.MLD:
                    return new MLDLogic(this);
                case TestType.SISI:
                    return new SISILogic(this);
                case TestType.HLS:
                    return new HLSLogic(this);
                case TestType.MHA:
                    return new MasterHearingAidLogic(this);
                case TestType.Knaster:
                    return new KnasterLogic(this);
                case TestType.QuickSIN:
                    return new QuickSinLogic(this);
                default:
                    return new TestLogicBase(this, testType);
            }
        }
    }
}
