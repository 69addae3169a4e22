using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using REMCommon;
using ZALNERO.AUD.AUDData;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestUI;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.DatabaseInterface;
using ZenveNo.DatabaseInterface.Session.QueryObjects;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;
using ZALNERO.REM.TestData;

namespace ZALNERO.REM.MainUI
{
    /// <summary>
    /// The REM module's main view, as the suite's start creates it (part 001 ModuleUiCreator): a
    /// bar to choose the protocol, its test and the ear and to start the test, above the
    /// measurement screen (041's single-chart ContentArea, or its dual chart ContentAreaDualScreen
    /// when the general settings say RunAsDualScreen, reached through IContentClient) with its
    /// information panel (TestInformations: the prescription and the test's information). When it
    /// is shown it takes the client's audiogram from the AUD module's session, so the chart shows
    /// it and the targets of the prescription chosen. A test of the combined response/gain and
    /// input/output kind, of the speech map or of visible speech is shown on its own screen instead,
    /// an input/output test on the dual chart (the single chart draws no input/output);
    /// the tube calibration and the probe placement, which are no tests of the protocol, are
    /// chosen after the tests in the same list and show theirs. The screens share the
    /// information panel, which Enable moves into the one shown. The bar's buttons turn the
    /// shown screen's target editing on and off, open the protocol manager's dialogs (test
    /// settings, combined screen, general settings, fitting prescription), show the tests of one
    /// combined screen together or singly (the Combined switch), save the session to
    /// the store, list the client's stored REM sessions to reopen one, and print the session
    /// shown through the suite's print wizard.
    /// </summary>
    public class MainUi : UserControl, IModuleUi
    {
        private readonly MainLogic.MainLogic mainLogic;
        private readonly ISuiteUi suiteUi;
        private readonly UserControl contentArea;
        private readonly IContentClient contentClient;
        private readonly UserControl inputOutputScreen;
        private readonly ResponseGainInputOutput responseGainInputOutput;
        private readonly SpeechMap speechMap;
        private readonly VisibleSpeech visibleSpeech;
        private readonly TubeCalibration tubeCalibration;
        private readonly PropePlacement propePlacement;
        private Control shownScreen;
        private readonly ComboBox sessionSelector;
        private readonly CheckBox editTargetButton;
        private readonly CheckBox combinedScreenBox;
        private readonly List<SessionData> sessions = new List<SessionData>();
        private SessionData currentSession;
        private readonly TestInformations testInformations;
        private readonly ComboBox protocolSelector;
        private readonly ComboBox testSelector;
        private readonly RadioButton leftEar;
        private readonly RadioButton rightEar;
        private readonly Button startButton;
        private bool filling;

        public MainUi(IModule moduleLogic, ISuiteUi suiteUi)
        {
            this.mainLogic = (MainLogic.MainLogic)moduleLogic;
            this.suiteUi = suiteUi;

            protocolSelector = new ComboBox { Name = "protocolSelector", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            testSelector = new ComboBox { Name = "testSelector", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            leftEar = new RadioButton { Name = "leftEar", Text = EarSide.Left.ToString(), AutoSize = true };
            rightEar = new RadioButton { Name = "rightEar", Text = EarSide.Right.ToString(), AutoSize = true };
            startButton = new Button { Name = "startButton", Text = "Start", AutoSize = true };
            editTargetButton = new CheckBox { Name = "editTargetButton", Text = "Edit target", Appearance = Appearance.Button, AutoSize = true };
            combinedScreenBox = new CheckBox { Name = "combinedScreenBox", Text = "Combined", AutoSize = true };
            sessionSelector = new ComboBox { Name = "sessionSelector", DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            bar.Controls.AddRange(new Control[] { protocolSelector, testSelector, leftEar, rightEar, startButton,
                editTargetButton,
                BarButton("testSettingsButton", "Test settings", OnTestSettings),
                BarButton("combinedScreenButton", "Combined screen", OnCombinedScreen), combinedScreenBox,
                BarButton("generalSettingsButton", "General settings", (sender, e) => mainLogic.ProtocolManager.EditGeneralSettings(new List<Control>())),
                BarButton("prescriptionButton", "Prescription", OnPrescription),
                BarButton("saveButton", "Save session", OnSave), sessionSelector,
                BarButton("printButton", "Print", OnPrint) });

            testInformations = new TestInformations();
            if (GeneralSettings.Instance.RunAsDualScreen)
            {
                ContentAreaDualScreen dualScreen = new ContentAreaDualScreen();
                contentArea = dualScreen;
                contentClient = dualScreen;
            }
            else
            {
                ContentArea singleScreen = new ContentArea();
                contentArea = singleScreen;
                contentClient = singleScreen;
            }
            contentClient.TestInformationControl = testInformations;
            // The information panel is docked beside the chart, so the floating curve window is not used.
            contentClient.DockedCurveInfo(true);
            contentClient.Dock = DockStyle.Fill;
            contentClient.Initialize();
            contentClient.Enable();
            shownScreen = contentArea;
            // Only the dual chart draws input/output: the single chart's tests of that kind go to one.
            if (contentArea is ContentAreaDualScreen)
            {
                inputOutputScreen = contentArea;
            }
            else
            {
                ContentAreaDualScreen inputOutput = new ContentAreaDualScreen { Dock = DockStyle.Fill, Visible = false };
                inputOutput.TestInformationControl = testInformations;
                inputOutput.Initialize();
                inputOutputScreen = inputOutput;
            }

            responseGainInputOutput = new ResponseGainInputOutput { Dock = DockStyle.Fill, Visible = false };
            responseGainInputOutput.TestInformationControl = new TestInformations();
            responseGainInputOutput.Initialize();
            speechMap = new SpeechMap { Dock = DockStyle.Fill, Visible = false };
            speechMap.TestInformationControl = testInformations;
            speechMap.Initialize();
            visibleSpeech = new VisibleSpeech { Dock = DockStyle.Fill, Visible = false };
            visibleSpeech.Initialize();
            tubeCalibration = new TubeCalibration { Dock = DockStyle.Fill, Visible = false };
            tubeCalibration.TestInformationControl = testInformations;
            propePlacement = new PropePlacement { Dock = DockStyle.Fill, Visible = false };
            propePlacement.TestInformationControl = testInformations;
            propePlacement.Initialize();

            Controls.Add(contentArea);
            Controls.Add(bar);

            (mainLogic.CurrentEarSide == EarSide.Right ? rightEar : leftEar).Checked = true;
            protocolSelector.SelectedIndexChanged += OnProtocolSelected;
            testSelector.SelectedIndexChanged += OnTestSelected;
            leftEar.CheckedChanged += OnEarChecked;
            rightEar.CheckedChanged += OnEarChecked;
            startButton.Click += OnStart;
            sessionSelector.SelectedIndexChanged += OnSessionSelected;
            combinedScreenBox.CheckedChanged += OnDisplayCombinedScreen;
            editTargetButton.CheckedChanged += (sender, e) =>
            {
                if (shownScreen is IContentClient)
                {
                    ((IContentClient)shownScreen).EditTarget(editTargetButton.Checked);
                }
            };
            mainLogic.SessionLogic.CurrentTestLogicEvent += logic => ShowScreen(ScreenFor(logic));
            mainLogic.ShowWarningEvent += OnShowWarning;
            mainLogic.ProtocolManager.FittingPrescriptionChanged += changed => contentClient.Target = mainLogic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings;

            FillProtocols();
            FillSessions();
            ShowScreen(ScreenFor(mainLogic.SessionLogic.CurrentTestLogic));
        }

        private static Button BarButton(string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Shown: the module is active, takes the client's audiogram and shows the current test.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            mainLogic.Activated = Visible;
            if (contentArea is ContentAreaDualScreen)
            {
                ((ContentAreaDualScreen)contentArea).IsActivated = Visible;
            }
            else
            {
                ((ContentArea)contentArea).IsActivated = Visible;
            }
            if (Visible)
            {
                ReadClientAudiogram();
                contentClient.Target = mainLogic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings;
                ShowScreen(shownScreen);
                contentClient.UpdateUI();
            }
        }

        private void FillProtocols()
        {
            filling = true;
            protocolSelector.Items.Clear();
            foreach (ProtocolSetup protocol in mainLogic.ProtocolManager.Protocols)
            {
                protocolSelector.Items.Add(protocol.ProtocolName);
            }
            protocolSelector.SelectedIndex = mainLogic.ProtocolManager.Protocols.IndexOf(mainLogic.ProtocolManager.CurrentProtocol);
            filling = false;
            FillTests();
        }

        private void FillTests()
        {
            filling = true;
            testSelector.Items.Clear();
            foreach (TestLogic logic in mainLogic.SessionLogic.TestLogics)
            {
                testSelector.Items.Add(logic.TestSetup.TestName);
            }
            testSelector.Items.Add("Tube calibration");
            testSelector.Items.Add("Probe placement");
            testSelector.SelectedIndex = mainLogic.SessionLogic.TestLogics.IndexOf(mainLogic.SessionLogic.CurrentTestLogic);
            combinedScreenBox.Checked = mainLogic.SessionLogic.CombinedScreen;
            filling = false;
        }

        private void OnProtocolSelected(object sender, EventArgs e)
        {
            if (filling || protocolSelector.SelectedIndex < 0)
            {
                return;
            }
            ProtocolSetup protocol = mainLogic.ProtocolManager.Protocols[protocolSelector.SelectedIndex];
            mainLogic.ProtocolManager.CurrentProtocol = protocol;
            mainLogic.SessionLogic.ApplyProtocol(protocol);
            ReadClientAudiogram();
            contentClient.ProtocolChanged();
            contentClient.Target = protocol.TemporaryTargetSettings;
            FillTests();
            FillSessions();
        }

        private void OnTestSelected(object sender, EventArgs e)
        {
            if (filling || testSelector.SelectedIndex < 0)
            {
                return;
            }
            int tools = testSelector.SelectedIndex - mainLogic.SessionLogic.TestLogics.Count;
            if (tools >= 0)
            {
                ShowScreen(tools == 0 ? (Control)tubeCalibration : propePlacement);
                return;
            }
            mainLogic.SessionLogic.CurrentTestLogic = mainLogic.SessionLogic.TestLogics[testSelector.SelectedIndex];
            ShowScreen(ScreenFor(mainLogic.SessionLogic.CurrentTestLogic));
        }

        /// <summary>
        /// The test-settings dialog on the protocol's tests, the test chosen shown; the session
        /// takes the changes applied.
        /// </summary>
        private void OnTestSettings(object sender, EventArgs e)
        {
            TestLogic current = mainLogic.SessionLogic.CurrentTestLogic;
            mainLogic.ProtocolManager.EditTests(mainLogic.ProtocolManager.CurrentProtocol, current == null ? null : current.TestSetup);
            FillTests();
            FillSessions();
        }

        /// <summary>
        /// The fitting-prescription dialog on the session's target settings, centred on the screen;
        /// the prescription and parameters chosen make the targets shown.
        /// </summary>
        private void OnPrescription(object sender, EventArgs e)
        {
            System.Drawing.Rectangle screen = RectangleToScreen(ClientRectangle);
            mainLogic.ProtocolManager.SelectFittingPrescription(new System.Drawing.Point(screen.Left + screen.Width / 2, screen.Top + screen.Height / 2));
        }

        private void OnCombinedScreen(object sender, EventArgs e)
        {
            mainLogic.ProtocolManager.EditCombinedScreen(mainLogic.ProtocolManager.CurrentProtocol);
            FillTests();
            FillSessions();
        }

        /// <summary>
        /// The switch beside the Combined screen button: the shown session's protocol shows the
        /// tests of one combined screen together or singly.
        /// </summary>
        private void OnDisplayCombinedScreen(object sender, EventArgs e)
        {
            if (filling)
            {
                return;
            }
            mainLogic.ProtocolManager.SetDisplayCombinedScreen(mainLogic.SessionLogic.SelectedSession.Settings, combinedScreenBox.Checked);
        }

        /// <summary>
        /// The session in progress is written into a new session of the current client in the store.
        /// </summary>
        private void OnSave(object sender, EventArgs e)
        {
            if (mainLogic.SessionLogic.SelectedSession.IsCurrentSession && mainLogic.SessionManager.SaveCurrentSession() != null)
            {
                FillSessions();
            }
        }

        /// <summary>
        /// The session in progress first, then the current client's stored REM sessions.
        /// </summary>
        private void FillSessions()
        {
            SessionData shown = mainLogic.SessionLogic.SelectedSession;
            if (shown != null && shown.IsCurrentSession)
            {
                currentSession = shown;
            }
            sessions.Clear();
            sessions.Add(currentSession);
            IDatabase database = mainLogic.SuiteLogic == null ? null : mainLogic.SuiteLogic.Database;
            ISessionQuery query = database == null || database.CurrentClient == null ? null : database.GetInterface<ISessionQuery>();
            if (query != null)
            {
                foreach (ISession stored in query.GetSessions(database.CurrentClient).Where(stored => stored.Module == ModuleId.REM))
                {
                    sessions.Add(SessionManager.Read(stored));
                }
            }
            filling = true;
            sessionSelector.Items.Clear();
            sessionSelector.Items.Add("Session in progress");
            foreach (SessionData stored in sessions.Skip(1))
            {
                sessionSelector.Items.Add(stored.ToString());
            }
            sessionSelector.SelectedIndex = Math.Max(0, sessions.IndexOf(shown));
            filling = false;
        }

        /// <summary>
        /// Shows the session chosen, its tests and curves (a stored one read-only).
        /// </summary>
        private void OnSessionSelected(object sender, EventArgs e)
        {
            if (filling || sessionSelector.SelectedIndex < 0 || sessions[sessionSelector.SelectedIndex] == mainLogic.SessionLogic.SelectedSession)
            {
                return;
            }
            mainLogic.SessionManager.SelectSession(sessions[sessionSelector.SelectedIndex]);
            FillTests();
        }

        /// <summary>
        /// The session shown, written into a temporary session of the store, in the print
        /// wizard's preview with the protocol's print template.
        /// </summary>
        private void OnPrint(object sender, EventArgs e)
        {
            IDatabase database = mainLogic.SuiteLogic == null ? null : mainLogic.SuiteLogic.Database;
            IExportHelpers store = database == null ? null : database.GetInterface<IExportHelpers>();
            PrintWizard wizard = mainLogic.SuiteLogic == null ? null : mainLogic.SuiteLogic.GetInterface<PrintWizard>();
            if (store == null || wizard == null)
            {
                return;
            }
            if (mainLogic.SessionLogic.SelectedSession.IsCurrentSession)
            {
                mainLogic.SessionLogic.CollectTestData();
            }
            ISession printed = store.NewSession(ModuleId.REM, true, database.CurrentClient);
            SessionManager.Write(printed, mainLogic.SessionLogic.SelectedSession);
            wizard.ShowPreview(mainLogic.ProtocolManager.CurrentProtocol.PrintTemplateID, new[] { printed });
        }

        /// <summary>
        /// Start measures the chosen test, or the tube calibration or probe placement when shown.
        /// </summary>
        private void OnStart(object sender, EventArgs e)
        {
            if (shownScreen == tubeCalibration)
            {
                mainLogic.SessionLogic.TubeCalibration.Start(mainLogic.CurrentEarSide);
            }
            else if (shownScreen == propePlacement)
            {
                mainLogic.SessionLogic.PropeMeasurement.Start(mainLogic.CurrentEarSide);
            }
            else
            {
                mainLogic.SessionLogic.Start(mainLogic.CurrentEarSide);
            }
        }

        /// <summary>
        /// The screen of the test's kind: the dual chart for input/output, the single or dual chart
        /// for every other kind without its own.
        /// </summary>
        private Control ScreenFor(TestLogic logic)
        {
            switch (logic == null ? MeasurementGroup.Response : REMUtility.GetTestGroup(logic.TestType))
            {
                case MeasurementGroup.ResponseGainInputOutput:
                    return responseGainInputOutput;
                case MeasurementGroup.InputOutput:
                    return inputOutputScreen;
                case MeasurementGroup.SpeechMap:
                    return speechMap;
                case MeasurementGroup.VisibleSpeech:
                    return visibleSpeech;
                default:
                    return contentArea;
            }
        }

        /// <summary>
        /// Hides the screen shown and shows the other one, each through its own Disable/Enable.
        /// </summary>
        private void ShowScreen(Control screen)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Control>(ShowScreen), screen);
                return;
            }
            if (screen == shownScreen && screen.Visible)
            {
                return;
            }
            if (shownScreen is IContentClient)
            {
                ((IContentClient)shownScreen).Disable();
            }
            else
            {
                shownScreen.Hide();
            }
            Controls.Remove(shownScreen);
            shownScreen = screen;
            Controls.Add(screen);
            screen.BringToFront();
            if (screen is IContentClient)
            {
                ((IContentClient)screen).Enable();
            }
            else
            {
                screen.Show();
            }
        }

        private void OnEarChecked(object sender, EventArgs e)
        {
            RadioButton ear = (RadioButton)sender;
            if (ear.Checked)
            {
                mainLogic.CurrentEarSide = ear == rightEar ? EarSide.Right : EarSide.Left;
            }
        }

        private void OnShowWarning(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(OnShowWarning), text);
                return;
            }
            MessageBox.Show(this, text);
        }

        /// <summary>
        /// The client's air and bone conduction thresholds of each ear from the AUD module's
        /// current session become the audiogram the targets are computed from.
        /// </summary>
        private void ReadClientAudiogram()
        {
            ZALNERO.AUD.AUDLogic.MainLogic aud = mainLogic.SuiteLogic == null ? null
                : mainLogic.SuiteLogic.GetModuleLogic(ModuleId.AUD) as ZALNERO.AUD.AUDLogic.MainLogic;
            if (aud == null || aud.SessionManager.CurrentSession == null)
            {
                return;
            }
            ToneDataSet tones = aud.SessionManager.CurrentSession.TestDataSet.ToneDataSet;
            foreach (EarSide ear in new[] { EarSide.Left, EarSide.Right })
            {
                IList<ThressholdPoint> air = Thresholds(tones, ear, ConductionTypes.AirConduction);
                if (air.Count > 0)
                {
                    mainLogic.SessionLogic.TargetLogic.SetAudiogram(ear, air, Thresholds(tones, ear, ConductionTypes.BoneConduction));
                }
            }
            mainLogic.SessionLogic.UpdateTargets();
        }

        private static IList<ThressholdPoint> Thresholds(ToneDataSet tones, EarSide ear, ConductionTypes conduction)
        {
            List<ThressholdPoint> points = new List<ThressholdPoint>();
            IEnumerable<int> frequencies = tones.Where(c => c.Earside == ear && c.Conduction == conduction)
                .SelectMany(c => c.Curve).Select(p => p.Frequency).Distinct().OrderBy(f => f);
            foreach (int frequency in frequencies)
            {
                TonePoint point = tones.GetThreshold(ear, conduction, frequency);
                if (point != null)
                {
                    bool masked = point.HasMaskedThreshold && point.MaskedThresholdStatus == ThresholdStatus.Threshold;
                    points.Add(new ThressholdPoint(frequency, masked ? point.MaskedThersholdIntensity : point.UnmaskedIntensity));
                }
            }
            return points;
        }
    }
}
