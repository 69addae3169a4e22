using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZALNERO.AUD.AUDData;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestUI;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.DatabaseInterface;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;

namespace ZALNERO.REM.MainUI
{
    /// <summary>
    /// The REM module's main view, as the suite's start creates it (part 001 ModuleUiCreator): a
    /// bar to choose the protocol, its test and the ear and to start the test, above the
    /// measurement screen (041's single-chart ContentArea, or its dual chart ContentAreaDualScreen
    /// when the general settings say RunAsDualScreen, reached through IContentClient) with its
    /// information panel (TestInformations: the prescription and the test's information). When it
    /// is shown it takes the client's audiogram from the AUD module's session, so the chart shows
    /// it and the targets of the prescription chosen.
    /// </summary>
    public class MainUi : UserControl, IModuleUi
    {
        private readonly MainLogic.MainLogic mainLogic;
        private readonly ISuiteUi suiteUi;
        private readonly UserControl contentArea;
        private readonly IContentClient contentClient;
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
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            bar.Controls.AddRange(new Control[] { protocolSelector, testSelector, leftEar, rightEar, startButton });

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
            contentClient.Dock = DockStyle.Fill;
            contentClient.Initialize();
            contentClient.Enable();

            Controls.Add(contentArea);
            Controls.Add(bar);

            (mainLogic.CurrentEarSide == EarSide.Right ? rightEar : leftEar).Checked = true;
            protocolSelector.SelectedIndexChanged += OnProtocolSelected;
            testSelector.SelectedIndexChanged += OnTestSelected;
            leftEar.CheckedChanged += OnEarChecked;
            rightEar.CheckedChanged += OnEarChecked;
            startButton.Click += (sender, e) => mainLogic.SessionLogic.Start(mainLogic.CurrentEarSide);
            mainLogic.ShowWarningEvent += OnShowWarning;
            mainLogic.ProtocolManager.FittingPrescriptionChanged += changed => contentClient.Target = mainLogic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings;

            FillProtocols();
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
                contentClient.Show();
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
            testSelector.SelectedIndex = mainLogic.SessionLogic.TestLogics.IndexOf(mainLogic.SessionLogic.CurrentTestLogic);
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
        }

        private void OnTestSelected(object sender, EventArgs e)
        {
            if (filling || testSelector.SelectedIndex < 0)
            {
                return;
            }
            mainLogic.SessionLogic.CurrentTestLogic = mainLogic.SessionLogic.TestLogics[testSelector.SelectedIndex];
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
