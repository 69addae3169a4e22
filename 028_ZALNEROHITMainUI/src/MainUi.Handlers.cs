using System;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;
using ZenveNo.RrecoveryTools;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.SettingsUI;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.TestUI;

namespace ZALNERO.HIT.MainUI
{
    /// <summary>
    /// The main screen's handlers and helpers its other pieces call: the menu and tool buttons,
    /// the logic's notifications (protocol, session, test, ear, lock), the controls' enabled
    /// states, the crash-recovery backup of the actual session and the keyboard while active.
    /// </summary>
    public partial class MainUi
    {
        /// <summary>
        /// Handed to RecoveryHelper together with the suite settings path.
        /// </summary>
        private const string BackUpFileName = "HitSessionBackUp.xml";

        private ZenveNo.UI.CheckBox cursorCheckBox;

        private RecoveryHelper recoveryHelper;

        private bool isActivated;

        public bool IsActivated
        {
            get { return isActivated; }
            // contentArea and responseGainPanel must exist before this is set.
            set
            {
                isActivated = value;
                contentArea.IsActivated = value;
                responseGainPanel.IsActivated = value;
            }
        }

        public void Activate()
        {
            IsActivated = true;
            BringToFront();
        }

        public void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // While inactive, or while a remote control drives the module, keys are left unhandled
            // and pass on to other controls.
            if (!isActivated || mainLogic.RemoteControlEnabled)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Space:
                    // Space follows the start button's enabled state, so the key can start only
                    // what the button could. Otherwise it stays unhandled.
                    if (startButton.Enabled)
                    {
                        StartOrContinueMeasurement();
                        e.Handled = true;
                    }
                    break;
                case Keys.Up:
                    // Up and Down are always marked handled while active, so they do not also move
                    // the focus.
                    contentArea.SetInputlevel(true);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    contentArea.SetInputlevel(false);
                    e.Handled = true;
                    break;
            }
        }

        public void HandleKeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Offers the backup of an interrupted session of the current client: its curves come
        /// back into the actual session.
        /// </summary>
        public void LoadBackUpFile()
        {
            RecoveryHelper helper = GetRecoveryHelper();
            // No helper exists before the suite database is available, and then nothing is
            // offered.
            if (helper == null || !helper.HasBackUpFile())
            {
                return;
            }
            helper.LoadBackUpFile(ModuleId.HIT);
            ISession backup = helper.GetBackUpSession();
            // The backup is restored only into the same client it was written for.
            if (backup != null && helper.IsRecoveryClientEqualToCurrentClient())
            {
                mainLogic.RestoreSession(backup);
            }
            // The backup is deleted whether or not it was restored, so a backup of another client
            // is not offered again.
            helper.DeleteBackUpFile();
        }

        /// <summary>
        /// Writes the actual session (with its curves) as the crash-recovery backup.
        /// </summary>
        private void GenerateBackUpFile()
        {
            RecoveryHelper helper = GetRecoveryHelper();
            // A backup is written only for the actual session, and only when it holds data.
            if (helper == null || !mainLogic.SessionLogic.SelectedSession.IsActualSession || !mainLogic.SessionLogic.HasData(EarSide.Unknown))
            {
                return;
            }
            ISession session = helper.NewSessionToMakeBackUp(ModuleId.HIT);
            if (session != null)
            {
                // The new session is filled first and then written as the backup file.
                mainLogic.WriteSession(session, mainLogic.SessionLogic.SelectedSession);
                helper.GenerateBackUpFile(session);
            }
        }

        private RecoveryHelper GetRecoveryHelper()
        {
            // Created once, on the first call after the suite and its database exist. Until then
            // every call returns null.
            if (recoveryHelper == null && mainLogic.SuiteLogic != null && mainLogic.SuiteLogic.Database != null)
            {
                recoveryHelper = new RecoveryHelper(BackUpFileName, mainLogic.SuiteLogic.Database, mainLogic.SuiteLogic.SuiteSettingsPath);
            }
            return recoveryHelper;
        }

        public void HandleHardwareChanged(IGeneralHardware hardware)
        {
            SetUserControlState();
            UpdateStartButtonState();
        }

        private void InitializeTestControls()
        {
            contentArea = new ZALNERO.HIT.TestUI.ContentArea();
            responseGainPanel = new ZALNERO.HIT.TestUI.ResponseGainInputOutput();
            ApplyLayoutStyles();
            // The cursor starts hidden. Auto-run mirrors the logic's current endless-loop state.
            cursorCheckBox.Checked = false;
            autoRunCheckBox.Checked = mainLogic.SessionLogic.EndlessLoop;
        }

        /// <summary>
        /// The table panels' column and row styles, which the designer resources hold as
        /// LayoutSettings (Mono reads none from text): the button column beside the graph, and the
        /// button column's rows, of which OnLayoutCellPaint swaps rows 7 and 10.
        /// </summary>
        private void ApplyLayoutStyles()
        {
            // Styles are added, not replaced, so this must run only once per panel.
            mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            buttonLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Gives one style per row. Row 7 has a fixed 54 px height, row 10 takes the remaining
            // height, and all other rows size to their content.
            for (int row = 0; row < buttonLayoutPanel.RowCount; row++)
            {
                buttonLayoutPanel.RowStyles.Add(row == 7 ? new RowStyle(SizeType.Absolute, 54F)
                    : row == 10 ? new RowStyle(SizeType.Percent, 100F) : new RowStyle(SizeType.AutoSize));
            }
        }

        private void InitializeSessionPanel()
        {
            sessionPanel.Visible = !mainLogic.RemoteControlEnabled;
        }

        /// <summary>
        /// A control is available unless a remote control drives the module.
        /// </summary>
        private bool IsControlAvailable(Control control)
        {
            // The result depends only on the remote-control state, so it is the same for every
            // control.
            return !mainLogic.RemoteControlEnabled;
        }

        /// <summary>
        /// A control may be enabled again while it is available and the actual session is shown.
        /// </summary>
        private bool IsSafeToControl(Control control)
        {
            return IsControlAvailable(control) && mainLogic.SessionLogic.SelectedSession.IsActualSession;
        }

        private void SetUserControlState()
        {
            bool actual = mainLogic.SessionLogic.SelectedSession.IsActualSession;
            // Any state other than NotRunning counts as running.
            bool running = mainLogic.SessionLogic.GetTestRunningState() != TestRunningState.NotRunning;
            // Saving needs the actual session and no running test.
            saveButton.Enabled = actual && !running;
            newSessionButton.Enabled = !running;
            setupButton.Enabled = !running && IsControlAvailable(setupButton);
            printButton.Enabled = !running;
            // The list also stays disabled while an overlay is shown.
            sessionList.Enabled = !running && !sessionList.Overlay;
            UpdateActionMenuState();
        }

        private void ShowWarning(WarningCode code)
        {
            // Events from other threads are posted to the UI thread without waiting. The same
            // pattern guards the handlers below.
            if (InvokeRequired)
            {
                BeginInvoke(new ShowWarningDelegate(ShowWarning), code);
                return;
            }
            using (WarningDialog dialog = new WarningDialog(code))
            {
                // Choosing Abort in the warning stops the current measurement.
                if (dialog.ShowDialog(this) == DialogResult.Abort)
                {
                    mainLogic.SessionLogic.CurrentTestLogic.StopMeasurement();
                }
            }
        }

        private void Print(PrintMode printMode)
        {
            mainLogic.RequestPrint(printMode);
        }

        /// <summary>
        /// A test copied onto a simulated coupler needs no placement instruction.
        /// </summary>
        private static bool IsSpecialCouplerCopy(TestSetup setup)
        {
            return setup.Coupler == CouplerType.Simulated || setup.Coupler == CouplerType.SimulatedRedVolume;
        }

        /// <summary>
        /// Deletes the current curve of the actual session (a running test is stopped first).
        /// </summary>
        private void DeleteCurve()
        {
            if (!mainLogic.SessionLogic.SelectedSession.IsActualSession)
            {
                return;
            }
            if (mainLogic.SessionLogic.GetTestRunningState() != TestRunningState.NotRunning)
            {
                mainLogic.SessionLogic.CurrentTestLogic.StopMeasurement();
            }
            mainLogic.SessionLogic.DeleteCurrentTestData();
            contentArea.UpdateCurves();
        }

        /// <summary>
        /// Redraws the curves with their colours (the current one highlighted).
        /// </summary>
        private void ColorGrading()
        {
            contentArea.UpdateCurves();
            responseGainPanel.Refresh();
        }

        private void OnSessionsChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(OnSessionsChanged), sender, e);
                return;
            }
            // The sessions are reloaded before the list refills from them.
            mainLogic.SessionLogic.InitializeSessions();
            sessionList.PopulateList();
        }

        private void OnNewProtocolSelected(ProtocolSetup protocol)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NewProtocolSelectedDelegate(OnNewProtocolSelected), protocol);
                return;
            }
            sessionList.PopulateList();
            SetUserControlState();
            UpdateStartButtonState();
        }

        private void OnProtocolChanged()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ProtocolChangedDelegate(OnProtocolChanged));
                return;
            }
            // With no current test logic, the limit curves reload with a null setup.
            contentArea.ReloadLimitCurves(mainLogic.SessionLogic.CurrentTestLogic != null ? mainLogic.SessionLogic.CurrentTestLogic.TestSetup : null);
            UpdateStartButtonState();
        }

        private void OnSelectedSessionChanged(ProtocolSetup protocol, SessionData session)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SelectedSessionChangedDelegate(OnSelectedSessionChanged), protocol, session);
                return;
            }
            SetUserControlState();
            UpdateRunMenuState();
            UpdateProtocolMenuState();
            UpdateStartButtonState();
        }

        private void OnCurrentTestLogicChanged(TestLogic testLogic)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CurrentTestLogicChangedDelegate(OnCurrentTestLogicChanged), testLogic);
                return;
            }
            // Kept so that the stimulus and level handlers act on the same test the screen shows.
            activeTestLogic = testLogic;
            if (testLogic != null)
            {
                // The stimulus list follows the new test's type. It is left unchanged when no test
                // is current.
                stimulusList.TestType = testLogic.TestSetup.TestType;
            }
            UpdateStartButtonState();
            UpdateInputLevelSlider();
        }

        private void OnEarSideChanged(EarSide earSide)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EarSideChanged(OnEarSideChanged), earSide);
                return;
            }
            UpdateEarSideButtons();
            UpdateActionMenuState();
            UpdateStartButtonState();
        }

        /// <summary>
        /// A locked suite keeps the settings and the session actions closed.
        /// </summary>
        private void OnLockedChanged(bool locked)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(OnLockedChanged), locked);
                return;
            }
            // Unlike SetUserControlState, a running test is not checked here.
            setupButton.Enabled = !locked && IsControlAvailable(setupButton);
            protocolMenuGroup.Enabled = !locked;
        }

        private void OnStimulusSelectionCommitted(object sender, EventArgs e)
        {
            // A stimulus choice is taken over only into the actual session's test.
            if (activeTestLogic != null && mainLogic.SessionLogic.SelectedSession.IsActualSession)
            {
                activeTestLogic.TestSetup.StimulusType = stimulusList.SelectedStimulus;
            }
        }

        private void OnSetupClick(object sender, EventArgs e)
        {
            using (ProtocolManager manager = new ProtocolManager(false))
            {
                manager.ShowDialog(this);
            }
            // The protocol list is refilled whatever the dialog result, because the manager may
            // have changed protocols.
            protocolList.PopulateList();
        }

        private void OnToolsMenuClick(object sender, EventArgs e)
        {
            using (ZALNERO.HIT.SettingsUI.GeneralSettings settings = new ZALNERO.HIT.SettingsUI.GeneralSettings())
            {
                settings.ShowDialog(this);
            }
        }

        private void OnDeviceConfigurationClick(object sender, EventArgs e)
        {
            // Opens the same general settings dialog as the tools menu.
            OnToolsMenuClick(sender, e);
        }

        private void OnModeMenuDropDownOpened(object sender, EventArgs e)
        {
            UpdateRunMenuState();
        }

        private void OnSaveAndMeasureClick(object sender, EventArgs e)
        {
            // Only saves. Nothing here starts a measurement.
            OnSaveSessionClick(sender, e);
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            Print(PrintMode.Graphic);
        }

        private void OnPrintResultsClick(object sender, EventArgs e)
        {
            Print(PrintMode.Report);
        }

        /// <summary>
        /// Opens the comment of the current curve.
        /// </summary>
        private void OnDocumentClick(object sender, EventArgs e)
        {
            TestLogic logic = mainLogic.SessionLogic.CurrentTestLogic;
            if (logic == null || logic.TestDataSet.CurrentTest == null)
            {
                return;
            }
            using (CurveCommentDialog dialog = new CurveCommentDialog(logic.TestDataSet.CurrentTest))
            {
                dialog.ShowDialog(this);
            }
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            // The version shown is the version of this assembly.
            ZenveNo.UI.MessageBox.Show(Properties.ResourceStrings.textHitStatus + " " + GetType().Assembly.GetName().Version, Properties.ResourceStrings.textCaption);
        }

        // The suite offers the modules no help, licence, log, support, update or data service:
        // these menu entries do nothing here.
        private void OnHelpClick(object sender, EventArgs e)
        {
        }

        private void OnLicenseClick(object sender, EventArgs e)
        {
        }

        private void OnLogClick(object sender, EventArgs e)
        {
        }

        private void OnSupportClick(object sender, EventArgs e)
        {
        }

        private void OnUpdateClick(object sender, EventArgs e)
        {
        }

        private void OnDataClick(object sender, EventArgs e)
        {
        }

        private void OnLevelLabelCheckedChanged(object sender, EventArgs e)
        {
            // Both graphs always get the same setting.
            contentArea.CurveLabelsMovable = levelLabelCheckBox.Checked;
            responseGainPanel.CurveLabelsMovable = levelLabelCheckBox.Checked;
        }

        private void OnFrequencyCheckedChanged(object sender, EventArgs e)
        {
            contentArea.UpdateCurveLabel();
        }

        private void OnResponseClick(object sender, EventArgs e)
        {
            ColorGrading();
        }

        private void OnGainClick(object sender, EventArgs e)
        {
            ColorGrading();
        }

        private void OnCursorCheckedChanged(object sender, EventArgs e)
        {
            contentArea.CursorVisible = cursorCheckBox.Checked;
            responseGainPanel.CursorVisible = cursorCheckBox.Checked;
        }

        private void OnGainSliderScroll(object sender, ScrollEventArgs e)
        {
            // Only the direction is passed. An equal old and new value counts as not increasing.
            contentArea.ChangeSmoothing(e.NewValue > e.OldValue);
        }

        private void OnGainSliderValueChanged(object sender, EventArgs e)
        {
            gainLabel.Text = gainSlider.Value.ToString();
        }

        private void OnGainModeCheckedChanged(object sender, EventArgs e)
        {
            gainSlider.Enabled = gainModeCheckBox.Checked;
        }

        private void OnLevelSliderScroll(object sender, ScrollEventArgs e)
        {
            contentArea.SetInputlevel(e.NewValue);
        }

        private void OnLevelSliderValueChanged(object sender, EventArgs e)
        {
            if (activeTestLogic != null)
            {
                // The slider value is applied as a temporary input level of the current test. It
                // is ignored while no test is active.
                activeTestLogic.SetTemporaryInputLevel(levelSlider.Value);
            }
        }

        /// <summary>
        /// The auto-run box repeats the queue endlessly (it needs a test that runs automatically).
        /// </summary>
        private void OnAutoRunCheckedChanged(object sender, EventArgs e)
        {
            // If no test can loop, EndlessLoop stays false even though the box stays checked.
            mainLogic.SessionLogic.EndlessLoop = autoRunCheckBox.Checked && mainLogic.SessionLogic.CheckForValidEndLessLoopTest();
        }

        private void OnLeftArrowClick(object sender, EventArgs e)
        {
            leftPanel.Visible = !leftPanel.Visible;
        }

        private void OnLeftArrowMouseEnter(object sender, EventArgs e)
        {
            leftArrowButton.Cursor = Cursors.Hand;
        }

        private void OnLeftArrowMouseLeave(object sender, EventArgs e)
        {
            leftArrowButton.Cursor = Cursors.Default;
        }

        private void OnControlVisibleChanged(object sender, EventArgs e)
        {
            // Passes this control's own visibility to both graphs.
            contentArea.ModuleVisible = Visible;
            responseGainPanel.ModuleVisible = Visible;
        }

        private void OnControlMouseWheel(object sender, MouseEventArgs e)
        {
            if (mainLogic.SessionLogic.CurrentTestLogic != null)
            {
                // A positive delta (wheel turned away from the user) passes true. The axis moves
                // only while a test is current.
                contentArea.OffsetYaxis(e.Delta > 0);
            }
        }
    }
}
