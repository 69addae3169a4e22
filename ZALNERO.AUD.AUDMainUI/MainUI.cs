using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl;
using ZALNERO.AUD.AUDControl.CommandControls;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.SettingsUI;
using ZALNERO.AUD.TestUI;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.DatabaseInterface;
using ZenveNo.DatabaseInterface.Session.QueryObjects;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.AUD.AUDMainUI
{
    /// <summary>
    /// The AUD module's main view, as the suite's start creates it (part 001 ModuleUiCreator):
    /// the pure-tone test. The tester chooses the ear, the transducer, the frequency and the
    /// level, presents the tone, masks the other ear and stores the threshold (or no response);
    /// the audiogram beside shows the session's thresholds with their symbols. The other tests
    /// the unit offers are chosen above; their keys run the unit's commands through part 004's
    /// command controls. A stored session of the client is picked to be shown; at the start a
    /// backup of a session not saved is offered in the recovery dialog (part 005). Buttons open
    /// the settings window, the general settings, the shortcut editor and the print preview.
    /// </summary>
    public class MainUI : UserControl, IModuleUi
    {
        private static readonly int[] displayFrequencies = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };

        /// <summary>
        /// The keys of each test beside the level and the tone switch: a caption and the unit's
        /// command it runs.
        /// </summary>
        private static readonly Dictionary<TestType, KeyValuePair<string, CommandIds>[]> testCommands = new Dictionary<TestType, KeyValuePair<string, CommandIds>[]>
        {
            { TestType.Tone, new[] { Key("Multi-frequency", CommandIds.MultiFrequencySwitch), Key("High frequency", CommandIds.HighFrequenceModeSwitch) } },
            { TestType.Speech, new[] { Key("Word correct", CommandIds.WordCorrect), Key("Word incorrect", CommandIds.WordIncorrect), Key("Store score", CommandIds.StoreNotHeard), Key("Play word list", CommandIds.PlayStopWave) } },
            { TestType.Weber, new[] { Key("Same level", CommandIds.StoreAll), Key("Louder", CommandIds.StoreAllLouder), Key("No response", CommandIds.StoreNoResponse), Key("Next frequency", CommandIds.FrequencyDown) } },
            { TestType.SISI, new[] { Key("Start / stop", CommandIds.SISIStartStop), Key("Next frequency", CommandIds.FrequencyDown) } },
            { TestType.MLD, new[] { Key("Start / stop", CommandIds.MLDStartStop), Key("Store threshold", CommandIds.StoreThreshold), Key("Next frequency", CommandIds.FrequencyDown) } },
            { TestType.QuickSIN, new[] { Key("Start / stop", CommandIds.QuickSINStartStop), Key("Score 0", CommandIds.ResultPageScore_0), Key("Score 3", CommandIds.ResultPageScore_3), Key("Score 5", CommandIds.ResultPageScore_5) } },
            { TestType.HLS, new[] { Key("Play", CommandIds.PlayWaveFile), Key("Stop", CommandIds.StopWaveFile) } },
            { TestType.MHA, new[] { Key("Play", CommandIds.PlayWaveFile), Key("Stop", CommandIds.StopWaveFile) } },
            { TestType.Knaster, new[] { Key("Play", CommandIds.PlayWaveFile), Key("Stop", CommandIds.StopWaveFile) } }
        };

        private readonly ISuiteUi suiteUi;
        private readonly MainLogic mainLogic;
        private readonly List<ToneUILogic> curves = new List<ToneUILogic>();
        private AUDChart chart;
        private CoordinateSystem coordinateSystem;
        private RadioButton radioRight;
        private RadioButton radioLeft;
        private ComboBox comboTransducer;
        private Label labelFrequency;
        private Label labelLevel;
        private Button buttonPresent;
        private Label labelMasking;
        private ComboBox comboTest;
        private ComboBox comboSessions;
        private FlowLayoutPanel panelCommands;
        private Label labelResults;
        private Label labelState;
        private readonly List<ISession> storedSessions = new List<ISession>();
        private readonly HashSet<TestLogicBase> watched = new HashSet<TestLogicBase>();
        private readonly List<Control> toneKeys = new List<Control>();
        private bool showingOutput;

        public MainUI(ISuiteUi suiteUi, IModule moduleLogic)
        {
            this.suiteUi = suiteUi;
            this.mainLogic = (MainLogic)moduleLogic;
            InitializeComponent();
            InitializeChart();
            // The unit's keypad, patient buttons and lights (part 004), active while shown.
            new AudDeviceController(mainLogic);
            foreach (TestType testType in mainLogic.FeatureAvailability.SupportedTests)
                comboTest.Items.Add(testType);
            comboTest.SelectedItem = TestType.Tone;
            comboTest.SelectedIndexChanged += (s, e) => SelectTest((TestType)comboTest.SelectedItem);
            comboSessions.DropDown += (s, e) => ListSessions();
            comboSessions.SelectionChangeCommitted += (s, e) => ShowSession(comboSessions.SelectedIndex);
            ListSessions();
            Load += (s, e) => BeginInvoke(new Action(OfferBackUp));
            mainLogic.SessionManager.CurrentSessionStored += session => ShowStoredResult();
            SelectTest(TestType.Tone);
            RefreshAudiogram();
        }

        /// <summary>
        /// Shown: the module is active, the unit's keys and lights are its.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            mainLogic.Activated = Visible;
        }

        private TestLogicBase Current
        {
            get { return mainLogic.CurrentTestLogic; }
        }

        /// <summary>
        /// Makes the test the current one and shows its keys.
        /// </summary>
        public void SelectTest(TestType testType)
        {
            mainLogic.SetCurrentTestLogic(testType);
            if (watched.Add(Current))
            {
                Current.FrequencyChanged += n => UpdateTestState();
                Current.IntensityChannel1Changed += n => UpdateTestState();
                Current.SoundChangedChannel1 += n => UpdateTestState();
                Current.SoundChangedChannel2 += n => UpdateTestState();
                Current.OutputChannel1Changed += n => UpdateTestState();
            }
            foreach (Control key in toneKeys)
                key.Visible = testType == TestType.Tone;
            while (panelCommands.Controls.Count > 0)
                panelCommands.Controls[0].Dispose();
            KeyValuePair<string, CommandIds>[] keys;
            if (testCommands.TryGetValue(testType, out keys))
                foreach (KeyValuePair<string, CommandIds> key in keys)
                {
                    CommandIds commandId = key.Value;
                    panelCommands.Controls.Add(NewButton(key.Key, (s, e) => RunCommand(commandId)));
                }
            SelectOutput();
        }

        /// <summary>
        /// Runs the unit's command in the current test as its key on the unit does (part 004):
        /// the test's command control, then the commands of all tests. An error of the unit or
        /// of the test shows its message.
        /// </summary>
        public void RunCommand(CommandIds commandId)
        {
            try
            {
                BaseCommandControl control = CommandControlFactory.CreateCommandControl(Current.TestType, mainLogic);
                if (control == null || !control.ExecuteCommand(commandId))
                    new MainCommandControl(mainLogic).ExecuteCommand(commandId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Current.TestType.ToString());
            }
            ShowSession(0);
            UpdateTestState();
        }

        /// <summary>
        /// The list of sessions: the one in progress, then the client's stored AUD sessions.
        /// </summary>
        private void ListSessions()
        {
            IDatabase database = mainLogic.Suite == null ? null : mainLogic.Suite.Database;
            ISessionQuery query = database == null ? null : database.GetInterface<ISessionQuery>();
            storedSessions.Clear();
            if (query != null && database.CurrentClient != null)
                foreach (ISession session in query.GetSessions(database.CurrentClient))
                    if (session.Module == ModuleId.AUD && session.Tests.Any())
                        storedSessions.Add(session);
            int selected = Math.Max(0, comboSessions.SelectedIndex);
            comboSessions.Items.Clear();
            comboSessions.Items.Add("Session in progress");
            foreach (ISession session in storedSessions)
                comboSessions.Items.Add(session.CreateDate.ToString("g", CultureInfo.CurrentCulture));
            comboSessions.SelectedIndex = Math.Min(selected, comboSessions.Items.Count - 1);
        }

        /// <summary>
        /// Shows the stored session of the list on the audiogram; 0 is the session in progress,
        /// which a test's key brings back into view.
        /// </summary>
        public void ShowSession(int index)
        {
            comboSessions.SelectedIndex = index;
            mainLogic.SessionManager.SelectedSession = index > 0 ? mainLogic.SessionManager.LoadSession(storedSessions[index - 1]) : null;
            RefreshAudiogram();
        }

        /// <summary>
        /// A result stored in the session in progress (also by the unit's keys, on its event
        /// thread) brings it into view.
        /// </summary>
        private void ShowStoredResult()
        {
            if (InvokeRequired)
                BeginInvoke(new Action(ShowStoredResult));
            else
                ShowSession(0);
        }

        /// <summary>
        /// Offers the backup of a session left unsaved (the suite ended without saving it) in the
        /// recovery dialog: the ticked results come into the session in progress; the backup is
        /// deleted when the dialog asks to.
        /// </summary>
        public void OfferBackUp()
        {
            SessionManager sessions = mainLogic.SessionManager;
            Session backup = sessions.HasBackUpFile() ? sessions.LoadBackUpSession() : null;
            if (backup == null)
                return;
            using (var dialog = new RecoveryManger(sessions.CurrentSession, backup, sessions.GetBackUpClientInformation()))
            {
                dialog.DeleteRecoveryData += sessions.DeleteBackUpFile;
                dialog.ShowDialog(this);
            }
            RefreshAudiogram();
        }

        private ToneLogic Tone
        {
            get { return (ToneLogic)mainLogic.GetTestLogic(TestType.Tone); }
        }

        /// <summary>
        /// Stores channel 1's level as the threshold at the frequency (no response when heard is
        /// false); the store shows it on the audiogram (ShowStoredResult).
        /// </summary>
        public void StoreThreshold(bool heard)
        {
            if (heard)
                Tone.Store(false);
            else
                Tone.NotHeard(false);
            UpdateTestState();
        }

        /// <summary>
        /// Masks the other ear, or, while it is masked, switches channel 2 off as the unit's
        /// masking command does.
        /// </summary>
        public void SwitchMasking()
        {
            if (Tone.Masked)
                RunCommand(CommandIds.ToneSwitch2Channel2);
            else
                Tone.ApplyMasking();
            UpdateTestState();
        }

        /// <summary>
        /// Draws the session's tone curves anew, each point with its symbol.
        /// </summary>
        public void RefreshAudiogram()
        {
            foreach (ToneUILogic curve in curves)
                curve.ClearAll();
            curves.Clear();
            TestDataSet results = mainLogic.SessionManager.SelectedSession.TestDataSet;
            labelResults.Text = string.Format(CultureInfo.CurrentCulture, "Tone {0}, speech {1}, Weber {2}, MLD {3}, SISI {4}, QuickSIN {5}",
                results.ToneDataSet.Count, results.SpeechDataSet.Count, results.WeberDataSet.Count, results.MLDDataSet.Count, results.SisiDataSet.Count, results.QuickSinDataList.Count);
            foreach (ToneData data in results.ToneDataSet)
            {
                var curve = new ToneUILogic(data, coordinateSystem, chart, true, false);
                curves.Add(curve);
                curve.CurrentCoordinateSystem = coordinateSystem;
            }
            chart.InvalidateAll();
        }

        private void SelectOutput()
        {
            if (showingOutput)
                return;
            bool right = radioRight.Checked;
            switch (comboTransducer.SelectedIndex)
            {
                case 1:
                    Current.OutputChannel1 = right ? OutputChannel.BoneRight : OutputChannel.BoneLeft;
                    break;
                case 2:
                    Current.OutputChannel1 = right ? OutputChannel.InsertRight : OutputChannel.InsertLeft;
                    break;
                default:
                    Current.OutputChannel1 = right ? OutputChannel.Right : OutputChannel.Left;
                    break;
            }
            UpdateTestState();
        }

        private void UpdateTestState()
        {
            // The unit's keys arrive on its event thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateTestState));
                return;
            }
            ShowOutput();
            labelFrequency.Text = Current.Frequency.ToString(CultureInfo.CurrentCulture) + " Hz";
            labelLevel.Text = Current.IntensityChannel1.ToString(CultureInfo.CurrentCulture) + " dB HL";
            buttonPresent.BackColor = Current.ToneSwitchChannel1 ? Color.Orange : SystemColors.Control;
            toneKeys[2].BackColor = Current.TestType == TestType.Tone && Tone.Masked ? Color.Orange : SystemColors.Control;
            labelMasking.Text = Current.TestType == TestType.Tone && Tone.MaskingNeeded ? "Masking needed" : string.Empty;
            labelState.Text = StateText();
        }

        /// <summary>
        /// Shows the ear and the transducer of the current test (also as the unit's keys change
        /// them); showing them chooses no output.
        /// </summary>
        private void ShowOutput()
        {
            showingOutput = true;
            ConductionTypes conduction = Current.OutputChannel1.GetConductionType();
            radioRight.Checked = Current.OutputChannel1.GetEarSide() == EarSide.Right;
            radioLeft.Checked = !radioRight.Checked;
            comboTransducer.SelectedIndex = conduction == ConductionTypes.BoneConduction ? 1 : conduction == ConductionTypes.Insert ? 2 : 0;
            showingOutput = false;
        }

        /// <summary>
        /// What the current test's logic holds beside the level: its mode, count or run.
        /// </summary>
        private string StateText()
        {
            var tone = Current as ToneLogic;
            if (tone != null)
                return (tone.MultiFrequency ? "Multi-frequency, " : string.Empty) + "high frequency: " + tone.HighFrequencyState;
            var quickSin = Current as QuickSinLogic;
            if (quickSin != null)
                return (quickSin.IsRunning ? "Running, " : string.Empty) + "score " + quickSin.TotalScore;
            var speech = Current as SpeechLogic;
            if (speech != null)
                return speech.Score + " % of " + speech.CurrentSpeechPoint.WordCount + " words";
            var sisi = Current as SISILogic;
            if (sisi != null)
                return sisi.IsRunning ? "Running" : string.Empty;
            var mld = Current as MLDLogic;
            if (mld != null)
                return mld.IsRunning ? "Running" : string.Empty;
            return string.Empty;
        }

        private void InitializeChart()
        {
            coordinateSystem = chart.NewCoordinateSystem();
            coordinateSystem.XAxis.Min = 100;
            coordinateSystem.XAxis.Max = 10000;
            coordinateSystem.XAxis.Logarithmic = true;
            coordinateSystem.XAxis.SetUnits(Resource.textKHz, 1);
            foreach (int frequency in displayFrequencies)
                coordinateSystem.XAxis.AddCustomLabel(frequency, frequency < 1000 ? frequency.ToString(CultureInfo.InvariantCulture) : (frequency / 1000.0).ToString(CultureInfo.CurrentCulture) + " K");
            coordinateSystem.XAxis.AddGridLines(LineStyle.Dot, Color.DarkGray, Array.ConvertAll(displayFrequencies, n => (double)n));
            coordinateSystem.YAxis.Min = 124;
            coordinateSystem.YAxis.Max = -12;
            coordinateSystem.YAxis.Logarithmic = false;
            coordinateSystem.YAxis.SetUnits(Resource.textdB_HL, 1);
            var levels = new List<double>();
            for (int level = -10; level <= 120; level += 10)
            {
                coordinateSystem.YAxis.AddCustomLabel(level, level.ToString(CultureInfo.InvariantCulture));
                levels.Add(level);
            }
            coordinateSystem.YAxis.AddGridLines(LineStyle.Dot, Color.DarkGray, levels.ToArray());
            // A chart shows the coordinate systems of its curves: a white area over the whole
            // audiogram, behind the thresholds, brings the axes in.
            FilledCurve background = chart.NewCurve<FilledCurve>();
            background.CoordinateSystem = coordinateSystem;
            background.DataList.Add(new XYPoint(coordinateSystem.XAxis.Min, coordinateSystem.YAxis.Min));
            background.DataList.Add(new XYPoint(coordinateSystem.XAxis.Max, coordinateSystem.YAxis.Min));
            background.DataList2.Add(new XYPoint(coordinateSystem.XAxis.Min, coordinateSystem.YAxis.Max));
            background.DataList2.Add(new XYPoint(coordinateSystem.XAxis.Max, coordinateSystem.YAxis.Max));
            background.Color = Color.White;
            background.Color2 = Color.White;
            chart.AddCurve(-5, background);
            chart.ShowCoordinateSystems = true;
        }

        private void OpenSettings()
        {
            using (var setup = new MainSetup(false, mainLogic.FeatureAvailability, mainLogic))
                setup.ShowDialog(this);
        }

        private void OpenGeneralSettings()
        {
            using (var settings = new GeneralSettings(mainLogic))
            {
                settings.SelectedSymbolScheme = ZenveNo.SymbolEditor.Data.SymbolManager.Instance.SelectedSymbolList;
                settings.StandardTone = mainLogic.GetStandard(TestType.Tone);
                settings.StandardSpeech = mainLogic.GetStandard(TestType.Speech);
                settings.FilterMode = mainLogic.GeneralSettings.FilterMode;
                settings.EnableAkuWinCompatibility = true;
                settings.AkuWinCompatibility = mainLogic.GeneralSettings.AkuWinCompatibility;
                settings.SaveIPasAC = mainLogic.GeneralSettings.SaveIPasAC;
                if (settings.ShowDialog(this) != DialogResult.OK || !settings.SettingsHasChanged)
                    return;
                ZenveNo.SymbolEditor.Data.SymbolManager.Instance.SelectedSymbolList = settings.SelectedSymbolScheme;
                mainLogic.GeneralSettings.ToneStandard = settings.StandardTone;
                mainLogic.GeneralSettings.SpeechStandard = settings.StandardSpeech;
                mainLogic.GeneralSettings.FilterMode = settings.FilterMode;
                mainLogic.GeneralSettings.AkuWinCompatibility = settings.AkuWinCompatibility;
                mainLogic.GeneralSettings.SaveIPasAC = settings.SaveIPasAC;
                mainLogic.GeneralSettings.SaveSettings(mainLogic.Suite.SuiteSettingsPath);
                RefreshAudiogram();
            }
        }

        private void OpenShortcuts()
        {
            using (var shortcuts = new ShortcutKeyManager(mainLogic))
                shortcuts.ShowDialog(this);
        }

        /// <summary>
        /// Shows the protocol's print template (the AUD page without one) with the session in
        /// progress, written into a temporary session of the store, in the suite's print preview.
        /// </summary>
        private void Print()
        {
            string templateId = mainLogic.ProtocolManager.CurrentProtocol.PrintTemplateID ?? MainLogic.DefaultPrintTemplateId;
            IDatabase database = mainLogic.Suite == null ? null : mainLogic.Suite.Database;
            IExportHelpers store = database == null ? null : database.GetInterface<IExportHelpers>();
            PrintWizard wizard = mainLogic.Suite == null ? null : mainLogic.Suite.GetInterface<PrintWizard>();
            if (store == null || wizard == null)
            {
                mainLogic.RequestPrint(PrintMode.PreviewAndPrint, templateId);
                return;
            }
            ISession printed = store.NewSession(ModuleId.AUD, true, database.CurrentClient);
            mainLogic.SessionManager.CurrentSession.Save(printed);
            wizard.ShowPreview(templateId, new[] { printed });
        }

        private void InitializeComponent()
        {
            chart = new AUDChart();
            radioRight = new RadioButton { Text = "Right", Checked = true, AutoSize = true };
            radioLeft = new RadioButton { Text = "Left", AutoSize = true };
            comboTransducer = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            labelFrequency = new Label { AutoSize = false, Size = new Size(90, 28), TextAlign = ContentAlignment.MiddleCenter };
            labelLevel = new Label { AutoSize = false, Size = new Size(90, 28), TextAlign = ContentAlignment.MiddleCenter };
            buttonPresent = NewButton("Present tone", (s, e) => { Current.ToneSwitchChannel1 = !Current.ToneSwitchChannel1; UpdateTestState(); });
            labelMasking = new Label { AutoSize = true, ForeColor = Color.DarkRed };
            comboTest = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
            comboSessions = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
            panelCommands = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = new Padding(0) };
            labelResults = new Label { AutoSize = false, Size = new Size(180, 44) };
            labelState = new Label { AutoSize = true };
            SuspendLayout();
            comboTransducer.Items.AddRange(new object[] { "Air", "Bone", "Insert" });
            comboTransducer.SelectedIndex = 0;
            radioRight.CheckedChanged += (s, e) => SelectOutput();
            comboTransducer.SelectedIndexChanged += (s, e) => SelectOutput();

            var panel = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 210, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8), AutoScroll = true };
            panel.Controls.Add(NewCaption("Session"));
            panel.Controls.Add(comboSessions);
            panel.Controls.Add(labelResults);
            panel.Controls.Add(NewCaption("Test"));
            panel.Controls.Add(comboTest);
            panel.Controls.Add(NewCaption("Ear"));
            panel.Controls.Add(Row(radioRight, radioLeft));
            panel.Controls.Add(NewCaption("Transducer"));
            panel.Controls.Add(comboTransducer);
            panel.Controls.Add(NewCaption("Frequency"));
            toneKeys.Add(NewSmallButton("<", (s, e) => Tone.PreviousFrequency()));
            toneKeys.Add(NewSmallButton(">", (s, e) => Tone.NextFrequency()));
            panel.Controls.Add(Row(toneKeys[0], labelFrequency, toneKeys[1]));
            panel.Controls.Add(NewCaption("Level"));
            panel.Controls.Add(Row(NewSmallButton("-", (s, e) => Current.DecreaseIntensityChannel1()), labelLevel, NewSmallButton("+", (s, e) => Current.IncreaseIntensityChannel1())));
            panel.Controls.Add(buttonPresent);
            toneKeys.Add(NewButton("Mask other ear", (s, e) => SwitchMasking()));
            panel.Controls.Add(toneKeys[2]);
            panel.Controls.Add(labelMasking);
            toneKeys.Add(NewButton("Store threshold", (s, e) => StoreThreshold(true)));
            toneKeys.Add(NewButton("No response", (s, e) => StoreThreshold(false)));
            panel.Controls.Add(toneKeys[3]);
            panel.Controls.Add(toneKeys[4]);
            panel.Controls.Add(panelCommands);
            panel.Controls.Add(labelState);
            panel.Controls.Add(NewCaption(string.Empty));
            panel.Controls.Add(NewButton("Settings", (s, e) => OpenSettings()));
            panel.Controls.Add(NewButton("General settings", (s, e) => OpenGeneralSettings()));
            panel.Controls.Add(NewButton("Shortcut keys", (s, e) => OpenShortcuts()));
            panel.Controls.Add(NewButton("Print", (s, e) => Print()));

            chart.Dock = DockStyle.Fill;
            chart.BackColor = Color.White;
            chart.TitleText = Resource.textPrint_ChartTitle;
            Controls.Add(chart);
            Controls.Add(panel);
            Name = "MainUI";
            Size = new Size(900, 640);
            ResumeLayout(false);
        }

        private static KeyValuePair<string, CommandIds> Key(string caption, CommandIds commandId)
        {
            return new KeyValuePair<string, CommandIds>(caption, commandId);
        }

        private static Label NewCaption(string text)
        {
            return new Label { Text = text, AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold), Margin = new Padding(3, 10, 3, 2) };
        }

        private static Button NewButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, Size = new Size(180, 30) };
            button.Click += click;
            return button;
        }

        private static Button NewSmallButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, Size = new Size(36, 28) };
            button.Click += click;
            return button;
        }

        private static FlowLayoutPanel Row(params Control[] controls)
        {
            var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, Margin = new Padding(0) };
            row.Controls.AddRange(controls);
            return row;
        }
    }
}
