/*
 * Drives the measurement side of the main control. It locks or restores controls as a test run
 * starts or stops, and it starts measurements either one at a time or as an auto-run sequence. The
 * sequence is carried by the shared fields isBusy, retryCount and previousTestLogic. Each
 * MeasurementEndedEvent calls OnMeasurementEnded, which calls RunNextAutoTest until no runnable
 * test remains or an endless loop hits its stop condition. isClosing is true while a run is
 * active; the start button and graph freezing both read it. Callbacks that may arrive off the UI
 * thread are re-posted with BeginInvoke before they touch any control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using ZenveNo.UI;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.MainUI.Properties;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestUI;

namespace ZALNERO.HIT.MainUI
{
    public partial class MainUi : GradientUserControl, IModuleUi
    {
        /// <summary>
        /// Started and Resumed lock the UI for a running test; every other state restores it. Both
        /// branches end by refreshing the run menu, protocol menu and start button.
        /// </summary>
        private void OnTestRunningStateChanged(TestRunningState state)
        {
            // BeginInvoke is asynchronous, so the thread that raised the change returns before the
            // controls are updated on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new TestRunningStateChangedDelagate(OnTestRunningStateChanged), state);
                return;
            }
            SetUserControlState();

            if ((state == TestRunningState.Started) || (state == TestRunningState.Resumed))
            {
                // While isClosing is true, the next press of the start button goes to the
                // busy-or-closing path in StartOrContinueMeasurement, which issues Start again and
                // drops the auto-run chain.
                isClosing = true;
                if (mainLogic.Hardware.Connected)
                {
                    progressIndicator.Visible = true;
                    progressIndicator.Active = true;
                }
                // The start button is relabelled only outside single-frequency mode and before
                // probe placement has started. StartOrContinueMeasurement compares this label
                // against textContinue to pick its path.
                if (!mainLogic.SessionLogic.CurrentTestLogic.SingleFrequencyMode && !mainLogic.SessionLogic.PropePlacementStarted)
                {
                    if (activeTestLogic.TestSetup.TestType == HITTestTypes.StartDisorderSession)
                        startButton.Text = ResourceStrings.textContinue;
                    else
                        startButton.Text = ResourceStrings.textStop;
                    lockMenuGroup.Enabled = false;
                }
                UpdateStartButtonState();
                // The handler is attached here and detached in the stop branch. Removal works with
                // a fresh delegate instance because delegates with the same target and method
                // compare equal.
                mainLogic.SessionLogic.CurrentTestLogic.ShowWarningEvent += new ShowWarningDelegate(ShowWarning);
                singleFrequencyCheckBox.Enabled = mainLogic.SessionLogic.CurrentTestLogic.SingleFrequencyMode;

                earSideButton.Enabled = false;
                combinedScreenButton.Enabled = false;

                // Manual measurements always disable the single-frequency button. Other test types
                // enable it only when IsSafeToControl allows; otherwise its current state is left
                // as is.
                if (activeTestLogic.TestSetup.TestType == HITTestTypes.ManualMeasurement)
                {
                    singleFrequencyButton.Enabled = false;
                }
                else if (IsSafeToControl(singleFrequencyButton))
                {
                    singleFrequencyButton.Enabled = true;
                }
                // The lightning button ends up enabled only when freezing is allowed and
                // IsSafeToControl also passes.
                lightningButton.Enabled = mainLogic.SessionLogic.CurrentTestLogic.FreezingAllowed();
                if (!IsSafeToControl(lightningButton))
                {
                    lightningButton.Enabled = false;
                }

                leftMenuGroup.Enabled = false;

                testScrollPanel.Enabled = false;
                leftMenuGroup.Enabled = false;
                // Graph input stays enabled only when all of these hold: a fresh start rather than
                // a resume, not single-frequency, a visible input-level scroll bar, a continuous
                // setup, one of the five listed logic types, and a stimulus that has a recording.
                // Resuming a continuous response test therefore disables the graph.
                if (state == TestRunningState.Started && !mainLogic.SessionLogic.CurrentTestLogic.SingleFrequencyMode && contentArea.HITGraph.ScrollBarInputLevelVisible)
                {
                    if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.Continuous)
                    {
                        // GetType equality matches the exact class only, so a subclass of any
                        // listed logic does not qualify.
                        if (activeTestLogic.GetType() == typeof(ResponseLogic) || activeTestLogic.GetType() == typeof(GainLogic) || activeTestLogic.GetType() == typeof(SingleFrequencyLogic) || activeTestLogic.GetType() == typeof(InputOutputLogic) || activeTestLogic.GetType() == typeof(BatteryCurrentLogic))
                        {
                            if (HITUtility.RecordingType(activeTestLogic.TestSetup.StimulusType).Equals(RecordingType.RecordingIsAbsent))
                            {
                                contentArea.HITGraph.Enabled = false;
                            }
                            else
                            {
                                contentArea.HITGraph.Enabled = true;
                            }
                        }
                        else
                        {
                            contentArea.HITGraph.Enabled = false;
                        }
                    }
                    else
                    {
                        contentArea.HITGraph.Enabled = false;
                    }
                }
                else
                {
                    contentArea.HITGraph.Enabled = false;
                }
                if (leftArrowButton.Visible)
                    leftArrowButton.Enabled = false;
            }
            else
            {
                // Restores the idle UI after the run has stopped.
                isClosing = false;
                if (mainLogic.SessionLogic.CurrentTestLogic != null)
                {
                    // The null check is needed because the current test logic may already have
                    // been cleared when the run stops.
                    mainLogic.SessionLogic.CurrentTestLogic.ShowWarningEvent -= new ShowWarningDelegate(ShowWarning);
                }

                contentArea.HITGraph.Enabled = true;
                progressIndicator.ShowText = false;
                progressIndicator.Active = false;
                progressIndicator.Visible = false;
                lockMenuGroup.Enabled = true;

                // Undoes the lock that OnSingleFrequencyClick placed on the document, stimulus,
                // frequency and level controls, again respecting IsSafeToControl.
                if (singleFrequencyCheckBox.Checked)
                {
                    singleFrequencyCheckBox.Checked = false;
                    if (IsSafeToControl(documentButton))
                        documentButton.Enabled = true;
                    if (IsSafeToControl(stimulusList))
                        stimulusList.Enabled = true;
                    if (IsSafeToControl(frequencyCheckBox))
                    {
                        frequencyCheckBox.Enabled = true;
                        levelLabelCheckBox.Enabled = true;
                    }
                }
                // The null test comes first so that the short-circuit stops the later member calls
                // when there is no current test logic. The tools menu item always follows the
                // checkbox's enabled state.
                if (mainLogic.SessionLogic.CurrentTestLogic == null || mainLogic.SessionLogic.CurrentTestLogic.SingleFrequencyMeasurementAllowed() == false || !mainLogic.SessionLogic.SelectedSession.IsActualSession || !IsSafeToControl(singleFrequencyCheckBox))
                {
                    singleFrequencyCheckBox.Enabled = false;
                    toolsMenuItem.Enabled = false;
                }
                else
                {
                    singleFrequencyCheckBox.Enabled = true;
                    toolsMenuItem.Enabled = true;
                }
                startButton.Text = ResourceStrings.textStart;
                if (activeTestLogic != null && (activeTestLogic.TestSetup.TestType == HITTestTypes.ManualMeasurement))
                    singleFrequencyButton.Enabled = false;
                if (IsSafeToControl(earSideButton))
                    earSideButton.Enabled = true;
                // Combined-screen mode is offered only when the setup allows it and the button is
                // safe to control; otherwise it is explicitly disabled.
                if (mainLogic.SessionLogic.CurrentTestLogic != null && mainLogic.SessionLogic.CurrentTestLogic.TestSetup.AllowCombinedScreenMode && IsSafeToControl(combinedScreenButton))
                    combinedScreenButton.Enabled = true;
                else
                    combinedScreenButton.Enabled = false;
                lightningButton.Enabled = false;
                leftMenuGroup.Enabled = true;
                testScrollPanel.Enabled = true;
                leftMenuGroup.Enabled = true;
                UpdateInputLevelSlider();
                if (leftArrowButton.Visible)
                    leftArrowButton.Enabled = true;
                // Runs on every transition out of Started or Resumed, after the controls have been
                // restored.
                GenerateBackUpFile();
            }
            UpdateRunMenuState();
            UpdateProtocolMenuState();
            UpdateStartButtonState();
        }

        /// <summary>
        /// Swaps the combined or individual icon to match the mode, then refreshes the content
        /// frame so it repaints at once. Calls from other threads are re-posted first.
        /// </summary>
        private void UpdateCombinedScreenImage(bool state)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CombinedScreenChangedDelagate(UpdateCombinedScreenImage), state);
                return;
            }
            combinedScreenButton.Image = state ? ZenveNo.UI.Properties.Resources.Combined_33x33 : ZenveNo.UI.Properties.Resources.Individual_33x33;
            contentFrame.Refresh();
        }

        /// <summary>
        /// Each print handler maps its menu entry to one PrintMode; both the One and OneAlt entries
        /// print the graphic.
        /// </summary>
        private void OnPrintModeOneClick(object sender, EventArgs e)
        {
            Print(PrintMode.Graphic);
        }
        private void OnPrintModeFourClick(object sender, EventArgs e)
        {
            Print(PrintMode.Summary);
        }
        private void OnPrintModeOneAltClick(object sender, EventArgs e)
        {
            Print(PrintMode.Graphic);
        }
        private void OnPrintModeTwoClick(object sender, EventArgs e)
        {
            Print(PrintMode.Report);
        }
        private void OnPrintModeEightClick(object sender, EventArgs e)
        {
            Print(PrintMode.Data);
        }
        private void OnNoOpClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only mouse clicks act. A right click selects both ears. Any other button cycles the
        /// side: Right goes to Left, Left to Right, Both to Right, and any other value to Unknown.
        /// For example, two left clicks starting from Both give Right, then Left.
        /// </summary>
        private void OnEarSideButtonClick(object sender, EventArgs e)
        {
            if (e is MouseEventArgs)
            {
                if (((MouseEventArgs)e).Button == MouseButtons.Right)
                {
                    SetEarSide(EarSide.Both);
                }
                else if (mainLogic.CurrentEarSide == EarSide.Right)
                {
                    SetEarSide(EarSide.Left);
                }
                else if (mainLogic.CurrentEarSide == EarSide.Left)
                {
                    SetEarSide(EarSide.Right);
                }
                else if (mainLogic.CurrentEarSide == EarSide.Both)
                {
                    SetEarSide(EarSide.Right);
                }
                else
                {
                    SetEarSide(EarSide.Unknown);
                }
            }
        }
        private void OnGotoActualSessionClick(object sender, EventArgs e)
        {
            sessionList.GotoActualSession();
        }
        /// <summary>
        /// Keeps the session and protocol lists in the same overlay state as the checkbox.
        /// </summary>
        private void OnOverlayCheckedChanged(object sender, EventArgs e)
        {
            if (((ZenveNo.UI.CheckBox)sender).Checked)
            {
                sessionList.Overlay = true;
                protocolList.Overlay = true;
            }
            else
            {
                sessionList.Overlay = false;
                protocolList.Overlay = false;
            }
        }
        /// <summary>
        /// Rebuilds the test list first, then moves focus. Three-step measurements focus the
        /// response/gain panel and return early; any other test focuses the content area.
        /// </summary>
        private void OnSessionFocusRequested(object sender, EventArgs e)
        {
            InitializeTestList();
            if (mainLogic != null && mainLogic.SessionLogic != null && mainLogic.SessionLogic.CurrentTestLogic != null)
            {
                if (responseGainPanel != null && mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == HITTestTypes.ThreeStepMeasurement)
                {
                    responseGainPanel.Focus();
                    return;
                }
                if (contentArea != null)
                {
                    contentArea.Focus();
                }
            }
        }
        /// <summary>
        /// Only the cell in row 8 triggers the resizing, and layout is suspended so both row-style
        /// swaps apply in one pass. When the cell's top is below 333, row 7 becomes a fixed 54 and
        /// row 10 takes the remaining 100 percent.
        /// </summary>
        private void OnLayoutCellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 8)
            {
                buttonLayoutPanel.SuspendLayout();
                Rectangle r = e.CellBounds;
                if (r.Top < 333)
                {
                    RowStyle myRowStyle = new RowStyle(SizeType.Absolute, 54F);
                    buttonLayoutPanel.RowStyles[7] = myRowStyle;
                    RowStyle myRowStyleTwo = new RowStyle(SizeType.Percent, 100F);
                    buttonLayoutPanel.RowStyles[10] = myRowStyleTwo;
                }
                else
                    if (r.Top > 333 || buttonLayoutPanel.RowStyles[6].SizeType == SizeType.Absolute)
                    {
                        // The swap back happens only when the test list's buttons plus 20 fit in
                        // the scroll panel and row 7 is still fixed. Row 7 then stretches and row
                        // 10 is pinned to that height. A top of exactly 333 with row 6 not
                        // absolute changes nothing.
                        if (testScrollPanel.Height > testList.ButtonsHeight() + 20)
                        {
                            if (buttonLayoutPanel.RowStyles[7].SizeType == SizeType.Absolute)
                            {
                                RowStyle myRowStyle = new RowStyle(SizeType.Percent, 100F);
                                buttonLayoutPanel.RowStyles[7] = myRowStyle;
                                RowStyle myRowStyleTwo = new RowStyle(SizeType.Absolute, testList.ButtonsHeight() + 20);
                                buttonLayoutPanel.RowStyles[10] = myRowStyleTwo;
                            }
                        }
                    }
                buttonLayoutPanel.ResumeLayout();
            }
        }
        /// <summary>
        /// Non-left mouse buttons are ignored. Events that are not mouse events, such as a keyboard
        /// press, pass through because the cast gives null.
        /// </summary>
        private void OnStartButtonLeftClick(object sender, EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null && me.Button != MouseButtons.Left)
            { return; }
            StartOrContinueMeasurement();
        }
        /// <summary>
        /// Picks one of four paths: a three-step measurement runs once and starts; a Continue label
        /// starts directly; a busy or active run is treated as stop-and-unchain; otherwise a new
        /// auto-run sequence starts at index 0.
        /// </summary>
        private void StartOrContinueMeasurement()
        {
            if (!CheckLicenseForCoupler())
            { return; }
            if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == HITTestTypes.ThreeStepMeasurement)
            {
                OnRunOneTest(true);
                mainLogic.SessionLogic.Start(mainLogic.CurrentEarSide);
            }
            else
            if (startButton.Text == ResourceStrings.textContinue)
                mainLogic.SessionLogic.Start(mainLogic.CurrentEarSide);
            else if (isBusy || isClosing)
            {
                // isBusy is cleared and the handler removed after Start, so the next measurement
                // end no longer calls RunNextAutoTest.
                isBusy = false;
                mainLogic.SessionLogic.Start(mainLogic.CurrentEarSide);
                mainLogic.SessionLogic.MeasurementEndedEvent -= OnMeasurementEnded;
            }
            else
            {
                if (mainLogic.SessionLogic.EndlessLoop)
                {
                    // Stamps the loop's start; OnMeasurementEnded subtracts this from the finish
                    // time to report the elapsed time.
                    lastUpdateTime = DateTime.Now;
                }
                retryCount = 0;
                isBusy = true;
                mainLogic.SessionLogic.MeasurementEndedEvent += OnMeasurementEnded;
                RunNextAutoTest();
            }
        }
        /// <summary>
        /// retryCount is the index of the next test logic to consider, and each step advances it.
        /// Logics flagged AutoRunTemporary are started; unflagged ones are skipped by recursion.
        /// For flags [true, false, true], index 0 runs and the count becomes 1. On its end, index 1
        /// is skipped and index 2 runs, making the count 3. The next end finds 3 not below 3 and
        /// stops.
        /// </summary>
        private void RunNextAutoTest()
        {
            if (!CheckLicenseForCoupler())
            { return; }
            // In endless mode, reaching the end of the list wraps back to the first test.
            if (mainLogic.SessionLogic.EndlessLoop && (retryCount == mainLogic.SessionLogic.TestLogics.Count))
            {//Restart autorun temporary or not temporary
                retryCount = 0;
            }
            if (isBusy && retryCount < mainLogic.SessionLogic.TestLogics.Count)
            {
                previousTestLogic = mainLogic.SessionLogic.TestLogics[retryCount];

                // Pause steps are skipped in endless mode. The index wraps if the pause was the
                // last entry.
                if (previousTestLogic.TestSetup.TestType == HITTestTypes.Pause && mainLogic.SessionLogic.EndlessLoop)
                {
                    retryCount++;
                    if (retryCount == mainLogic.SessionLogic.TestLogics.Count)
                    {//Restart autorun temporary or not temporary
                        retryCount = 0;
                    }
                    previousTestLogic = mainLogic.SessionLogic.TestLogics[retryCount];
                }

                if (previousTestLogic.TestSetup.AutoRunTemporary)
                {
                    mainLogic.SessionLogic.CurrentTestLogic = previousTestLogic;
                    retryCount++;
                    if (previousTestLogic.TestSetup.TestType == HITTestTypes.Pause)
                    {
                        // A pause shows a modal dialog instead of measuring. After it closes, a
                        // background thread reports a measurement end so that the sequence moves
                        // on.
                        InstructionsDialog instr = new InstructionsDialog((TestSetupPause)previousTestLogic.TestSetup);
                        instr.ShowDialog();
                        System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(DelayedMeasurementEnded));
                        t.Start();

                    }
                    else mainLogic.SessionLogic.Start(mainLogic.CurrentEarSide);
                }
                else
                {
                    retryCount++;
                    // In endless mode with no runnable non-pause test, the sequence ends here,
                    // because otherwise the recursion would never reach a test to start.
                    if (mainLogic.SessionLogic.EndlessLoop && !mainLogic.SessionLogic.TestLogics.Any(tl => tl.TestSetup.AutoRunTemporary && tl.TestSetup.TestType != HITTestTypes.Pause))
                    {
                        isBusy = false;
                        mainLogic.SessionLogic.MeasurementEndedEvent -= OnMeasurementEnded;
                        return;
                    }
                    RunNextAutoTest();
                }
            }
            else
            {
                // Reached when the sequence is exhausted or no longer busy. This ends the chain
                // and detaches the end handler.
                isBusy = false;
                mainLogic.SessionLogic.MeasurementEndedEvent -= OnMeasurementEnded;
            }
        }
        /// <summary>
        /// Returns false when there is no session logic or no tests. The coupler is read from the
        /// first test logic only, and skull couplers need the skull/simulator license; without it a
        /// message box is shown.
        /// </summary>
        private bool CheckLicenseForCoupler()
        {
            if (mainLogic.SessionLogic == null || mainLogic.SessionLogic.TestLogics.Count == 0)
            {
                return false;
            }
            CouplerType ct;
            ct = mainLogic.SessionLogic.TestLogics[0].TestSetup.Coupler;
            if (ct == CouplerType.E_A_R_1_Skull || ct == CouplerType.E_A_R_1_SimulatorSkull)
            {
                if (!LicenseHolder.Instance().HasLicenseToSkull_Simulator)
                {
                    ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textNoLicenseToSkull, ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textCaptionHIT440);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Suppressed entirely if the current protocol contains any test matching
        /// IsSpecialCouplerCopy. Otherwise each instruction maps to a text and an image.
        /// SetCoilAndFullOnGain joins two texts on separate lines and reuses the coil image.
        /// </summary>
        private void ShowTestInstruction(Instruction instr)
        {
            bool bShowInstruction = true;
            if (mainLogic != null && mainLogic.CurrentProtocol != null)
            {
                if (mainLogic.CurrentProtocol.Tests.Count(IsSpecialCouplerCopy) >= 1)
                 bShowInstruction = false;
            }
            if (bShowInstruction)
            {
                string strInstr = null;
                Image imgInstr = null;

                switch (instr)
                {
                    case Instruction.SetToMicrophone:
                        strInstr = ZALNERO.HIT.HITCommon.Properties.Resource.textSetInputToMicrophone;
                        imgInstr = ZALNERO.HIT.HITCommon.Properties.TestIntructionsBitmap.SetToMicrophone;
                        break;
                    case Instruction.SetToCoil:
                        strInstr = ZALNERO.HIT.HITCommon.Properties.Resource.textSetInputToCoil;
                        imgInstr = ZALNERO.HIT.HITCommon.Properties.TestIntructionsBitmap.SetToCoil;
                        break;
                    case Instruction.SetCoilAndFullOnGain:
                        strInstr = ZALNERO.HIT.HITCommon.Properties.Resource.textSetInputToCoil + Environment.NewLine + ZALNERO.HIT.HITCommon.Properties.Resource.textSetFullOnGain;
                        imgInstr = ZALNERO.HIT.HITCommon.Properties.TestIntructionsBitmap.SetToCoil;
                        break;
                    case Instruction.SetFullOnGain:
                        strInstr = ZALNERO.HIT.HITCommon.Properties.Resource.textSetFullOnGain;
                        imgInstr = ZALNERO.HIT.HITCommon.Properties.TestIntructionsBitmap.SetToCoil;
                        break;
                    default:
                        break;
                }
                InstructionsDialog iInstr = new InstructionsDialog(strInstr, imgInstr);
                iInstr.ShowDialog();
            }
        }
        /// <summary>
        /// In normal mode, retryCount was advanced before the start, so retryCount - 1 is the test
        /// that just finished; its auto-run mark is removed for the current ear.
        /// </summary>
        private void OnMeasurementEnded(bool testOk)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MeasurementEndedDelagate(OnMeasurementEnded), testOk);
                return;
            }
            if (retryCount > 0 && !mainLogic.SessionLogic.EndlessLoop)
                testList.RemoveAutoRun(mainLogic.SessionLogic.TestLogics[retryCount - 1], mainLogic.CurrentEarSide);

            // An endless loop ends when the current logic stops on out-of-limit results and the
            // session confirms a valid endless-loop test. The loop is then unhooked, timed, saved
            // and reset.
            if (mainLogic.SessionLogic.EndlessLoop && (mainLogic.SessionLogic.CurrentTestLogic.OutOfLimitStop && CheckForValidEndLessLoopTest()))
            {
                mainLogic.SessionLogic.MeasurementEndedEvent -= OnMeasurementEnded;
                lastRefreshTime = DateTime.Now;
                TimeSpan diff = lastRefreshTime.Subtract(lastUpdateTime);

                // TotalHours is truncated to an int, so hours can exceed 24. For example, 1 hour 5
                // minutes 7 seconds gives "01:05.07", and 30 hours 2 seconds gives "30:00.02".
                string strEndLessLoopData = ((int)diff.TotalHours).ToString().PadLeft(2, '0') + ":" + diff.Minutes.ToString().PadLeft(2, '0') + "." + diff.Seconds.ToString().PadLeft(2, '0');
                ZALNERO.HIT.TestData.TestData td = mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.CurrentTest;
                td.CurveComment += " CM:" + strEndLessLoopData;

                // Saves the session and reloads it into the lists, then clears the run fields so
                // the next start begins a fresh sequence.
                mainLogic.SaveSession(mainLogic.SessionLogic.SelectedSession);
                mainLogic.SessionLogic.InitializeSessions();
                sessionList.PopulateList(); ;
                protocolList.SelectedIndex = protocolList.SelectedIndex;
                isClosing = false;
                isBusy = false;
                retryCount = 0;
                return;
            }
            // Otherwise the chain continues only while an auto-run sequence is active.
            if (isBusy)
                RunNextAutoTest();
        }
        /// <summary>
        /// Guards against a missing session logic before delegating the check to it.
        /// </summary>
        public bool CheckForValidEndLessLoopTest()
        {
            if (mainLogic.SessionLogic == null)
            {
                return false;
            }
            return mainLogic.SessionLogic.CheckForValidEndLessLoopTest();
        }
        /// <summary>
        /// Runs on the background thread from RunNextAutoTest. After a 10 ms sleep,
        /// OnMeasurementEnded sees InvokeRequired and re-posts itself to the UI thread with testOk
        /// false.
        /// </summary>
        private void DelayedMeasurementEnded()
        {
            System.Threading.Thread.Sleep(10);
            OnMeasurementEnded(false);
        }
        private void OnCancelClick(object sender, EventArgs e)
        {
            DeleteCurve();
        }
        /// <summary>
        /// Freezing acts only on a left click and only while a run is active, which is when
        /// OnTestRunningStateChanged has set isClosing.
        /// </summary>
        private void OnGraphMouseUpFreeze(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            { return; }
            if (isClosing)
                mainLogic.SessionLogic.CurrentTestLogic.FreezeCurve();
        }
        private void OnGraphLeftClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            { return; }
            ColorGrading();
        }
        /// <summary>
        /// The license check runs before the button check, so a failing coupler shows its message
        /// even for a right click.
        /// </summary>
        private void OnSingleFrequencyClick(object sender, MouseEventArgs e)
        {
            if (!CheckLicenseForCoupler())
            { return; }
            if (e.Button != MouseButtons.Left)
            { return; }
            // Checking the box locks the document, stimulus, frequency and level controls;
            // unchecking re-enables those that are safe to control. The single-frequency start is
            // issued in both cases.
            if (singleFrequencyCheckBox.Checked)
            {
                documentButton.Enabled = false;
                stimulusList.Enabled = false;
                frequencyCheckBox.Enabled = false;
                levelLabelCheckBox.Enabled = false;
            }
            else
            {
                if (IsSafeToControl(documentButton))
                    documentButton.Enabled = true;
                if (IsSafeToControl(stimulusList))
                    stimulusList.Enabled = true;
                if (IsSafeToControl(frequencyCheckBox))
                {
                    frequencyCheckBox.Enabled = true;
                    levelLabelCheckBox.Enabled = true;
                }
            }
            mainLogic.SessionLogic.StartSingleFrequency(mainLogic.CurrentEarSide);
        }
        /// <summary>
        /// Saves the selected session and reloads the sessions, then repopulates the session list
        /// and reassigns the protocol selection to its current index.
        /// </summary>
        private void OnSaveSessionClick(object sender, EventArgs e)
        {
            mainLogic.SaveSession(mainLogic.SessionLogic.SelectedSession);
            mainLogic.SessionLogic.InitializeSessions();
            sessionList.PopulateList(); ;
            protocolList.SelectedIndex = protocolList.SelectedIndex;
        }
        private void OnSaveAndExitClick(object sender, EventArgs e)
        {
            mainLogic.SuiteLogic.SaveAndExit();
        }
        private void OnEmptyPaint(object sender, PaintEventArgs e)
        {
        }
        private void OnDeleteBackupClick(object sender, EventArgs e)
        {
            if (mainLogic != null)
            {
                mainLogic.DeleteBackUpFile();
            }
        }

        /// <summary>
        /// The ear-side menu handlers map their entries to fixed sides: One is Right, Zero is Left
        /// and Two is Both.
        /// </summary>
        private void OnSelectEarSideOneClick(object sender, EventArgs e)
        {
            SetEarSide(EarSide.Right);
        }

        private void OnSelectEarSideZeroClick(object sender, EventArgs e)
        {
            SetEarSide(EarSide.Left);
        }

        private void OnSelectEarSideTwoClick(object sender, EventArgs e)
        {
            SetEarSide(EarSide.Both);
        }

        /// <summary>
        /// The main and alternate cancel entries both delete the curve.
        /// </summary>
        private void OnAltCancelClick(object sender, EventArgs e)
        {
            DeleteCurve();
        }

        /// <summary>
        /// Both freeze-curve entries call ColorGrading, as a left click on the graph does.
        /// </summary>
        private void OnFreezeCurveClick(object sender, EventArgs e)
        {
            ColorGrading();
        }

        private void OnFreezeCurveAltClick(object sender, EventArgs e)
        {
            ColorGrading();
        }
    }
}
