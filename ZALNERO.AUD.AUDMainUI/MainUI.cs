using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.SettingsUI;
using ZALNERO.AUD.TestUI;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.DatabaseInterface;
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
    /// the audiogram beside shows the session's thresholds with their symbols. Buttons open the
    /// settings window, the general settings, the shortcut editor and the print preview.
    /// </summary>
    public class MainUI : UserControl, IModuleUi
    {
        private static readonly int[] displayFrequencies = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };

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

        public MainUI(ISuiteUi suiteUi, IModule moduleLogic)
        {
            this.suiteUi = suiteUi;
            this.mainLogic = (MainLogic)moduleLogic;
            InitializeComponent();
            InitializeChart();
            Tone.FrequencyChanged += n => UpdateTestState();
            Tone.IntensityChannel1Changed += n => UpdateTestState();
            Tone.SoundChangedChannel1 += n => UpdateTestState();
            SelectOutput();
            UpdateTestState();
            RefreshAudiogram();
        }

        private ToneLogic Tone
        {
            get { return (ToneLogic)mainLogic.GetTestLogic(TestType.Tone); }
        }

        /// <summary>
        /// Stores channel 1's level as the threshold at the frequency (no response when heard is
        /// false) and shows it on the audiogram.
        /// </summary>
        public void StoreThreshold(bool heard)
        {
            if (heard)
                Tone.Store(false);
            else
                Tone.NotHeard(false);
            RefreshAudiogram();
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
            foreach (ToneData data in mainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet)
            {
                var curve = new ToneUILogic(data, coordinateSystem, chart, true, false);
                curves.Add(curve);
                curve.CurrentCoordinateSystem = coordinateSystem;
            }
            chart.InvalidateAll();
        }

        private void SelectOutput()
        {
            bool right = radioRight.Checked;
            switch (comboTransducer.SelectedIndex)
            {
                case 1:
                    Tone.OutputChannel1 = right ? OutputChannel.BoneRight : OutputChannel.BoneLeft;
                    break;
                case 2:
                    Tone.OutputChannel1 = right ? OutputChannel.InsertRight : OutputChannel.InsertLeft;
                    break;
                default:
                    Tone.OutputChannel1 = right ? OutputChannel.Right : OutputChannel.Left;
                    break;
            }
            UpdateTestState();
        }

        private void UpdateTestState()
        {
            labelFrequency.Text = Tone.Frequency.ToString(CultureInfo.CurrentCulture) + " Hz";
            labelLevel.Text = Tone.IntensityChannel1.ToString(CultureInfo.CurrentCulture) + " dB HL";
            buttonPresent.BackColor = Tone.ToneSwitchChannel1 ? Color.Orange : SystemColors.Control;
            labelMasking.Text = Tone.MaskingNeeded ? "Masking needed" : string.Empty;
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
            buttonPresent = NewButton("Present tone", (s, e) => { Tone.ToneSwitchChannel1 = !Tone.ToneSwitchChannel1; UpdateTestState(); });
            labelMasking = new Label { AutoSize = true, ForeColor = Color.DarkRed };
            SuspendLayout();
            comboTransducer.Items.AddRange(new object[] { "Air", "Bone", "Insert" });
            comboTransducer.SelectedIndex = 0;
            radioRight.CheckedChanged += (s, e) => SelectOutput();
            comboTransducer.SelectedIndexChanged += (s, e) => SelectOutput();

            var panel = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 210, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            panel.Controls.Add(NewCaption("Ear"));
            panel.Controls.Add(Row(radioRight, radioLeft));
            panel.Controls.Add(NewCaption("Transducer"));
            panel.Controls.Add(comboTransducer);
            panel.Controls.Add(NewCaption("Frequency"));
            panel.Controls.Add(Row(NewSmallButton("<", (s, e) => Tone.PreviousFrequency()), labelFrequency, NewSmallButton(">", (s, e) => Tone.NextFrequency())));
            panel.Controls.Add(NewCaption("Level"));
            panel.Controls.Add(Row(NewSmallButton("-", (s, e) => Tone.DecreaseIntensityChannel1()), labelLevel, NewSmallButton("+", (s, e) => Tone.IncreaseIntensityChannel1())));
            panel.Controls.Add(buttonPresent);
            panel.Controls.Add(NewButton("Mask other ear", (s, e) => { Tone.ApplyMasking(); UpdateTestState(); }));
            panel.Controls.Add(labelMasking);
            panel.Controls.Add(NewButton("Store threshold", (s, e) => StoreThreshold(true)));
            panel.Controls.Add(NewButton("No response", (s, e) => StoreThreshold(false)));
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
