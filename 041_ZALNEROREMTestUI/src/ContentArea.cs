/*
 * Hosts the measurement chart and its side controls for the active test, and keeps the drawn
 * curves, title, axes, radio buttons and information panel in step with events raised by the
 * shared main logic. Handlers for test creation, curve updates, freezing, deletion and measurement
 * end first re-post themselves onto the UI thread with BeginInvoke. Some handlers also return
 * early while the control is disabled. Each displayed test is held as a TestUI in testUIs and
 * matched to incoming test data by reference. Many handlers end by rebuilding target curves,
 * redrawing the test data and calling chart.UpdateUi so the chart redraws after the changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestUI.Properties;
using REMCommon;

namespace ZALNERO.REM.TestUI
{
    public partial class ContentArea : UserControl, IContentClient, ICurveUpdates
    {
        /// <summary>
        /// Shared main logic, taken from its Instance in the constructor. It is read throughout for
        /// the current ear side, the session logic and the session manager.
        /// </summary>
        private readonly ZALNERO.REM.MainLogic.MainLogic mainLogic;

        private ZenveNo.MelleFen.FilledCurve backgroundCurve;

        /// <summary>
        /// Logic of the test currently shown. It stays null until a test becomes active, so several
        /// handlers check it before use.
        /// </summary>
        private ZALNERO.REM.MainLogic.TestLogic testLogic;

        /// <summary>
        /// A collection of TestUI objects.  There is one TestUI object for each Test that is in the data
        /// store.
        /// </summary>
        private readonly List<TestUI> testUIs;

        private List<ZALNERO.REM.MainLogic.TestLogic> testLogics;

        private readonly List<LineCurve> backgroundBitmapList;

        private ZenveNo.MelleFen.PointsCurve pointsCurve;

        private ZenveNo.MelleFen.CoordinateSystem frequencyCoordinateSystem;

        private ZenveNo.MelleFen.CoordinateSystem extendedCoordinates;

        private ZenveNo.MelleFen.CoordinateSystem axisCoordinateSystem;

        /// <summary>
        /// The ZenveNo.MelleFen.LineCurve that represents the UCL curve.
        /// </summary>
        private ZenveNo.MelleFen.LineCurve uclCurve;

        private ZenveNo.MelleFen.Curve genericCurve;

        /// <summary>
        /// TestUI chosen by a marker click. OnMarkerMouseClicked sets it from the coupler curve
        /// whose text marker was clicked, and on the combined screen uses its test data to switch
        /// the current test.
        /// </summary>
        private TestUI currentTestUI;

        /// <summary>
        /// Last running state received. It starts as NotRunning, and marker clicks are ignored
        /// while it is Running.
        /// </summary>
        private REMCommon.TestRunningState testRunningState;

        private TestInformations testInformations;

        private ZenveNo.MelleFen.FilledCurve filledCurveLeft;

        private ZenveNo.MelleFen.FilledCurve filledCurveRight;

        private ZenveNo.MelleFen.FilledCurve filledCurveBoth;

        private ZenveNo.MelleFen.PointsCurve markerPointsCurve;

        private int pendingUpdates;

        private bool cursorVisible;

        private ZenveNo.MelleFen.LineCurve crosshairYCurve;

        private ZenveNo.MelleFen.LineCurve crosshairXCurve;

        private ZenveNo.MelleFen.TextMarker crosshairLabel;

        private bool isCompactView;

        private Point lastCursorPosition;

        private bool isEditingTarget;

        private ZenveNo.MelleFen.PointMarker pointMarker;

        /// <summary>
        /// Chooses the Y axis placement in UpdateYAxisPlacement: Upper when set, Lower otherwise.
        /// </summary>
        private bool inputLevelForced;
        private bool isRefreshPending;
        private bool smoothingModifierHeld;

        /// <summary>
        /// Created once in the constructor and hidden whenever IsActivated is set to false.
        /// </summary>
        private CurveInfomationDialog curveInfoDialog;

        private readonly ZenveNo.MelleFen.FilledCurveExtendedManager curveManager;
        private bool isActivated;
        private int scrollPosition;

        /// <summary>
        /// Optional listener called after the session changes, a test is deleted or a measurement
        /// ends. Each call site checks it for null first.
        /// </summary>
        private UpdateCurveListDelegate curveListChanged;
        private System.ComponentModel.IContainer components;

        private REMChart chart;

        private ZenveNo.UI.TableLayoutPanel layoutPanel;
        private ZenveNo.UI.Panel chartPanel;

        private ZenveNo.UI.ToolTip toolTip;

        private ZenveNo.UI.Panel controlPanel;

        private ZenveNo.UI.Slider frequencySlider;

        private ZenveNo.UI.Label frequencyLabel;

        private ZenveNo.UI.RadioButton gainRadioButton;

        private ZenveNo.UI.RadioButton hlRadioButton;

        /// <summary>
        /// Write-only. Setting it to false also hides the curve information dialog, while setting
        /// it to true only records the flag.
        /// </summary>
        public bool IsActivated
        {
            set
            {
                isActivated = value;
                if (value == false)
                {
                    if (curveInfoDialog != null)
                        curveInfoDialog.Hide();
                }
            }
        }

        /// <summary>
        /// The lists and the curve manager are created before InitializeComponent. The chart is
        /// then docked, its axes are configured, and its input level, axis range and mouse click
        /// events are hooked up. Those steps need the chart that InitializeComponent creates.
        /// </summary>
        public ContentArea()
        {
            mainLogic = ZALNERO.REM.MainLogic.MainLogic.Instance;
            this.testUIs = new List<TestUI>();
            this.testLogics = new List<ZALNERO.REM.MainLogic.TestLogic>();
            this.backgroundBitmapList = new List<LineCurve>();
            this.testRunningState = TestRunningState.NotRunning;
            this.curveManager = new FilledCurveExtendedManager();

            InitializeComponent();
            this.chart.Visible = true;
            this.chart.Dock = DockStyle.Fill;
            ConfigureGraphAxes();
            chart.InputLevelChanged += new ChartEventDelegate.ChartSelectionHandler(OnInputLevelChanged);
            chart.AxisRangeChanged += new ChartSelectionDelegate.AxisRangeChangedEventHandler(OnYAxisRangeChanged);
            chart.ChartMouseClickedEvent += new ChartMouseClickedDelegate(OnChartRightClick);

            // Create an infomation dialog thats available
            curveInfoDialog = new CurveInfomationDialog(this);
            this.curveInfoDialog.Location = new Point(10, 410);
        }

        /// <summary>
        /// Re-syncs the frequency controls and the gain radio buttons with testLogic.
        /// UpdateGainRadioButtons does nothing when testLogic is null.
        /// </summary>
        private void RefreshTestView()
        {
            UpdateFrequencyControls();
            UpdateGainRadioButtons(testLogic);
        }

        /// <summary>
        /// A call from another thread is re-posted to the UI thread and returns at once, so the
        /// body below only runs on the UI thread. The state is stored only while the control is
        /// enabled; a disabled control keeps its previous state.
        /// </summary>
        private void OnTestRunningStateChanged(TestRunningState e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TestRunningStateChangedDelagate(OnTestRunningStateChanged), new object[] { e });
                return;
            }
            if (!this.Enabled)
            {
                return;
            }

            testRunningState = e;
            // While running, the input level scroll range follows the vocal effort's minimum and
            // maximum intensity, but only for stimulus types where vocal effort applies. The
            // scroll bar is disabled for non-continuous measurement, and for continuous
            // measurement through an indirect recording device. Only continuous measurement with
            // another recording type leaves its enabled state as it was.
            if (e == TestRunningState.Running)
            {
                if (REMUtility.ApplyVocalEffort(testLogic.TestSetup.StimulusType))
                {
                    chart.ScrollBarInputLevelMinMax(VocalEffortLevel.GetMinIntensity(testLogic.VocalEffort),
                                                 VocalEffortLevel.GetMaxIntensity(testLogic.VocalEffort));
                }
                if (mainLogic.SessionLogic.ContinuousMeasurement && REMUtility.RecordingType(testLogic.TestSetup.StimulusType) == RecordingType.IndirectDevice)
                {
                    chart.ScrollBarInputLevelEnabled = false;
                }
                if (!mainLogic.SessionLogic.ContinuousMeasurement)
                {
                    chart.ScrollBarInputLevelEnabled = false;
                }
                // Chart interaction, the information panel and the control panel are all locked
                // while the test runs.
                chart.SetInteractionEnabled(false);
                testInformations.Enabled = false;
                this.controlPanel.Enabled = false;
            }
            else
            {
                // When not running, the scroll range returns to 40 to 100, the cursor is reset,
                // and everything locked during the run is enabled again.
                chart.ScrollBarInputLevelMinMax(40, 100);
                this.Cursor = Cursors.Default;
                chart.SetInteractionEnabled(true);
                chart.ScrollBarInputLevelEnabled = true;
                testInformations.Enabled = true;
                this.controlPanel.Enabled = true;
            }
        }

        /// <summary>
        /// Redraws the test data for the new session, then notifies the curve list listener if
        /// there is one.
        /// </summary>
        private void OnSessionChanged(ZALNERO.REM.TestData.SessionData e)
        {
            ShowTestData();
            if (this.curveListChanged != null)
                this.curveListChanged();
        }

        /// <summary>
        /// Does nothing while the control is disabled. With needsReset, the session logic is told
        /// that the prescription changed and the predicted curve is recomputed first, so the curves
        /// and targets redrawn below use the new values. Focus goes back to the chart at the end.
        /// </summary>
        private void ApplyFittingPrescription(bool needsReset)
        {
            if (!this.Enabled)
            {
                return;
            }

            if (needsReset)
            {
                mainLogic.SessionLogic.FittingPrescriptionChanged();
                mainLogic.SessionLogic.UpdatePredictedCurve();
            }

            UpdateCurves2();
            chart.UpdateUi();
            ShowTestData();
            BuildAllTargetCurves();
            chart.Focus();
        }

        /// <summary>
        /// The combined screen mode is applied before the Y axis placement and axis limits are
        /// recomputed, and the data and targets are redrawn last.
        /// </summary>
        private void OnCombinedScreenToggled(bool e)
        {
            UpdateCombinedScreen(e);
            UpdateYAxisPlacement();
            UpdateAxisLimits(testLogic);
            ShowTestData();
            BuildAllTargetCurves();
        }

        /// <summary>
        /// Clears the information text and marks the panel as historic when the selected session is
        /// not the current one, then redraws the test data.
        /// </summary>
        private void OnSessionSelected(ZALNERO.REM.TestData.SessionData e)
        {
            this.testInformations.Text = "";
            testInformations.TestInformationForHistoricSession = !mainLogic.SessionManager.SelectedSession.IsCurrentSession;
            ShowTestData();
        }

        /// <summary>
        /// Nothing happens without a test. When the current ear side has no data, the panel shows
        /// the test's own information and the input level is updated. Tests in the Recording group
        /// return before the frequency controls are refreshed. When data exists and there is a
        /// current test, the data is redrawn and the panel shows that test's curve information.
        /// </summary>
        private void OnProtocolSetupChanged(ProtocolSetup setup)
        {
            if (testLogic == null)
            {
                // no test
                return;
            }

            if (testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide) == false)
            {
                if (testLogic.TestGroup() == MeasurementGroup.Recording)
                {
                    return;
                }

                List<string> info = new List<string>();
                List<string> info2 = new List<string>();
                testLogic.GetTestInformation(info, info2);
                UpdateInformations(info, info2);
                UpdateInputLevel();
            }
            else if (testLogic.TestDataSet.CurrentTest != null)
            {
                ShowTestData();
                List<string> info = new List<string>();
                List<string> info2 = new List<string>();
                testLogic.TestDataSet.CurrentTest.GetCurveInformation(info, info2);
                UpdateInformations(info, info2);
            }

            UpdateFrequencyControls();
        }

        private void OnReferenceMicrophoneSwapped(bool referenceMicrophoneIsBeingDisplayed)
        {
            UpdateTitleForEarSide(referenceMicrophoneIsBeingDisplayed);
        }

        /// <summary>
        /// Restores the title for the normal view, where the reference microphone is not displayed.
        /// </summary>
        private void ResetTitlePicture()
        {
            UpdateTitleForEarSide(false);
        }

        /// <summary>
        /// Returns early when the main logic, the chart or the test logic is null. The icon pair is
        /// the coupler icons while the reference microphone is displayed, otherwise the CROS icons
        /// when SwapReferenceMicrophone is set, else the ear icons. Example: microphone not
        /// displayed, no swap, Left side gives blue text with Ear_blue_24x24.
        /// </summary>
        private void UpdateTitleForEarSide(bool referenceMicrophoneIsBeingDisplayed)
        {
            if (mainLogic == null || chart == null || testLogic == null)
            {
                return;
            }

            Image pictureLeft;
            Image pictureRight;

            if (referenceMicrophoneIsBeingDisplayed)
            {
                pictureRight = Resources.coupler_red_24x24;
                pictureLeft = Resources.coupler_blue_24x24;
            }
            else
            {
                if (mainLogic.SwapReferenceMicrophone)
                {
                    pictureRight = Resources.CROS_Right_24x24;
                    pictureLeft = Resources.CROS_Left_24x24;
                }
                else
                {
                    pictureRight = Resources.Ear_red_24x24;
                    pictureLeft = Resources.Ear_blue_24x24;
                }
            }

            // Right uses red text with the right icon, Left uses blue with the left icon, and Both
            // uses black with its own icon whatever pair was chosen. Any other side leaves the
            // title unchanged.
            switch (mainLogic.CurrentEarSide)
            {
                case EarSide.Right:
                    chart.TitleTextColor = Color.Red;
                    chart.TitlePicture = pictureRight;
                    break;

                case EarSide.Left:
                    chart.TitleTextColor = Color.Blue;
                    chart.TitlePicture = pictureLeft;
                    break;

                case EarSide.Both:
                    chart.TitleTextColor = Color.Black;
                    chart.TitlePicture = Resources.Both_24x24;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Both checks return while the control is disabled, whether or not a test is already set.
        /// </summary>
        private void OnCurrentTestChanged(ZALNERO.REM.MainLogic.TestLogic e)
        {
            if (!this.Enabled && testLogic != null)
            {
                // If the New test is not YET enabled, then Test is NULL still, and its fine
                return;
            }
            if (!this.Enabled)
            {
                return;
            }

            // The view is rebuilt only when SetActiveTest accepts the new test. Layout stays
            // suspended until ResumeLayout, so the many chart and panel changes are laid out once.
            if (SetActiveTest(e))
            {
                // suspend layout until we are done
                this.SuspendLayout();

                ChangeViewMode(isCompactView);

                ShowTestData();
                BuildAllTargetCurves();
                UpdateUclCurve();
                ConfigureChart(e.TestGroup());
                UpdateYAxisPlacement();
                // Y axis units follow the coordinate system chosen for the new test's group.
                SetYAxisUnits(SelectCoordinateSystem(this.testLogic.TestGroup()));

                chart.TitleText = testLogic.TestSetup.TestName;
                chart.UpdateUi();

                UpdateAxisLimits(e);

                // The layout panel is shown on the first accepted test change if it is still
                // hidden.
                if (!layoutPanel.Visible)
                {
                    layoutPanel.Visible = true;
                }

                UpdateGainRadioButtons(e);

                // A crosshair that was visible before the switch is shown again for the new test.
                if (cursorVisible)
                {
                    SetCrosshairVisible(true);
                }

                if (chart.GetReverseYAxis())
                {
                    UpdateYAxis();
                }

                SetFmMode(testLogic.FMMode);

                // resume layout after everything has been done.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Both buttons start enabled, and a test without gain support disables both and selects
        /// HL. The test type then sets the final selection. Example: no gain support, ViewAsGain
        /// true and an ordinary type leaves both buttons disabled, with HL checked first and then
        /// gain checked.
        /// </summary>
        private void UpdateGainRadioButtons(ZALNERO.REM.MainLogic.TestLogic e)
        {
            if (e == null)
            {
                return;
            }

            gainRadioButton.Enabled = hlRadioButton.Enabled = true;

            if (!e.SupportsGain)
            {
                gainRadioButton.Enabled = hlRadioButton.Enabled = false;
                hlRadioButton.Checked = true;
            }

            // Bone conductor tests lock both buttons on gain. OPMMeasurement and DynamicRange
            // clear both buttons. Other tests pick gain or HL from ViewAsGain.
            if (e.TestType == REMCommon.REMTestType.TestBoneConductor)
            {
                gainRadioButton.Enabled = hlRadioButton.Enabled = false;
                gainRadioButton.Checked = true;
            }
            else if (e.TestType == REMCommon.REMTestType.OPMMeasurement)
            {
                gainRadioButton.Checked = hlRadioButton.Checked = false;
            }
            else if (e.TestType == REMCommon.REMTestType.DynamicRange)
            {
                gainRadioButton.Checked = hlRadioButton.Checked = false;
            }
            else if (e.TestSetup.ViewAsGain)
            {
                gainRadioButton.Checked = true;
            }
            else
            {
                hlRadioButton.Checked = true;
            }
        }

        private void UpdateYAxisPlacement()
        {
            axisCoordinateSystem.YAxis.AxisPlacement = inputLevelForced ? Placement.Upper : Placement.Lower;
        }

        /// <summary>
        /// Ignored while the control is disabled. The background is tinted for the new side, the
        /// current test is made active again, and the curves, UCL curve, data, targets and title
        /// are refreshed in that order.
        /// </summary>
        private void OnEarSideChanged(EarSide e)
        {
            if (!this.Enabled)
            {
                return;
            }

            backgroundCurve.Color2 = Color.Transparent;
            // Red for Right and Blue for any other side, then replaced by White for Both. The
            // colour is applied with alpha 30 out of 255, so the tint stays faint.
            Color color = mainLogic.CurrentEarSide == EarSide.Right ? Color.Red : Color.Blue;

            if (mainLogic.CurrentEarSide == EarSide.Both)
            {
                color = Color.White;
            }

            backgroundCurve.Color = Color.FromArgb(30, color);
            SetActiveTest(mainLogic.SessionLogic.CurrentTestLogic);
            UpdateCurves2();

            UpdateUclCurve();

            chart.UpdateUi();

            ShowTestData();
            BuildAllTargetCurves();
            ResetTitlePicture();
        }

        /// <summary>
        /// After moving to the UI thread and checking that the control is enabled, this finds the
        /// first TestUI whose TestData is the same object as e. It redraws that TestUI's curve
        /// under a lock on it and stops. Data that has no TestUI is ignored.
        /// </summary>
        private void OnTestCurveUpdated(ZALNERO.REM.TestData.TestData e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateTestCurveDelegate(OnTestCurveUpdated), new object[] { e });
                return;
            }
            if (!this.Enabled)
            {
                return;
            }

            foreach (TestUI ui in testUIs)
            {
                if (ui.TestData == e)
                {
                    lock (ui)
                    {
                        ui.UpdateCurve();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Create Curves when a test data is created
        /// </summary>
        /// <param name="testType">The Test Type of the caller</param>
        /// <param name="e">The created test data</param>
        private void OnTestCreated(REMCommon.REMTestType testType, ZALNERO.REM.TestData.TestData e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TestCreatedDelegate(OnTestCreated), new object[] { testType, e });
                return;
            }
            // Target curves are rebuilt and the information text cleared before anything else.
            // This happens even when e is null, in which case only the test data is redrawn.
            BuildTargetCurves(false);

            this.testInformations.Text = "";
            if (e == null)
            {
                ShowTestData();
                return;
            }
            // we should not handle curves that are not on the current screen
            if (this.mainLogic.SessionLogic.CombinedScreen
                || (this.testLogic.TestDataSet.HasData(e)
                    && ((e.EarSide == this.mainLogic.CurrentEarSide) || (this.mainLogic.CurrentEarSide == EarSide.Both))))
            {
                TestUI item = CreateTestUi(e, this.chart);

                this.testUIs.Add(item);

                // With measurement data already present, the current test is highlighted and the
                // new curve's text marker is shown. An empty test only updates the input level.
                if (e.MeasurementData.Count > 0)
                {
                    HighlightTestData(testLogic.TestDataSet.CurrentTest);

                    item.CurveTextMarkerVisible = true;
                }
                else
                {
                    UpdateInputLevel();
                }
            }
        }

        /// <summary>
        /// Adds a TestUI for the frozen data to the chart and rebuilds the target curves.
        /// </summary>
        private void OnCurveFrozen(ZALNERO.REM.TestData.TestData e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ZALNERO.REM.MainLogic.FreezeCurveDelegate(OnCurveFrozen), new object[] { e });
                return;
            }
            this.testUIs.Add(CreateTestUi(e, this.chart));
            BuildAllTargetCurves();
        }

        /// <summary>
        /// Ignored while a test is running. The clicked object e is compared with the text marker
        /// of each OPMMeasurement TestUI's coupler curve, and the last match becomes currentTestUI.
        /// The search runs when nothing is selected, or when the selected TestUI's own curve marker
        /// is not e.
        /// </summary>
        private void OnMarkerMouseClicked(object e, MouseEventArgs o)
        {
            if (this.testRunningState == TestRunningState.Running)
            {
                // you cant do anything while the test is running.
                return;
            }

            // see if we are clicking on a OP marker
            if (this.currentTestUI == null)
            {
                foreach (TestUI ui in this.testUIs)
                {
                    if (ui.TestData.Settings.TestType == REMCommon.REMTestType.OPMMeasurement)
                        if (ui.TestCurve.GetType() == typeof(LineCurve))
                            if (((LineCurve)(((RecdTestUi.RecdCurveView)(ui)).GetCouplerCurve())).CurveTextMarker == e)
                                currentTestUI = ui;

                }
            }

            if (currentTestUI != null && ((LineCurve)(currentTestUI.TestCurve)).CurveTextMarker != e)
            {
                foreach (TestUI ui in this.testUIs)
                {
                    if (ui.TestData.Settings.TestType == REMCommon.REMTestType.OPMMeasurement)
                        if (ui.TestCurve.GetType() == typeof(LineCurve))
                            if (((LineCurve)(((RecdTestUi.RecdCurveView)(ui)).GetCouplerCurve())).CurveTextMarker == e)
                                currentTestUI = ui;

                }
            }

            // Select a new test if we clicked on a curve in SOPM
            // Otherwise there are problems clicking on a curve to delete it.
            chart.UpdateUi();
            // On the combined screen, the clicked TestUI's data makes its test logic the current
            // one.
            if (mainLogic.SessionLogic.CombinedScreen)
            {
                if (currentTestUI != null)
                    mainLogic.SessionLogic.CurrentTestLogic = mainLogic.SessionLogic.GetLogicForTestData(currentTestUI.TestData);
            }

            // A right click opens a context menu with one item that deletes the curve.
            MouseButtons right = MouseButtons.Right;
            if ((right == o.Button))
            {
                ContextMenu menu = new ContextMenu();
                MenuItem deleteTestMenu = new MenuItem(REMCommon.Properties.Resource.textDelete);
                deleteTestMenu.Click += new EventHandler(DeleteCurveClicked);
                menu.MenuItems.Add(deleteTestMenu);
                menu.Show(this, o.Location);
            }
        }

        /// <summary>
        /// Only the first TestUI holding e is handled. Breaking right after Remove keeps the
        /// foreach from going on over the changed list.
        /// </summary>
        private void OnTestDeleted(ZALNERO.REM.TestData.TestData e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TestDeletedDelegate(OnTestDeleted), new object[] { e });
                return;
            }

            foreach (TestUI ui in testUIs)
            {
                if (ui.TestData == e)
                {
                    // Percentiles are detached and the extra curves removed before the main curve.
                    // A null array from GetAdditionalCurves is skipped by the loop condition.
                    ui.DettachPercentiles();
                    Curve[] curveArray = ui.GetAdditionalCurves();
                    for (int i = 0; ((curveArray != null) && (i < curveArray.GetLength(0))); i++)
                    {
                        this.chart.RemoveCurve(curveArray[i]);
                    }
                    ((LineCurve)(ui.TestCurve)).TextMarkerVisible = false;
                    this.chart.RemoveCurve(ui.TestCurve);

                    // Handlers attached to the curve's text marker are detached, and for
                    // OPMMeasurement tests the click handler on the coupler curve's marker too.
                    if (ui.TestCurve.GetType() == typeof(LineCurve))
                    {
                        ((LineCurve)ui.TestCurve).CurveTextMarker.MouseClicked -= new MarkerMouseClickedDelegate(ShowCurveMenu);
                        ((LineCurve)ui.TestCurve).CurveTextMarker.MouseEnter -= new MarkerMouseEnter(ShowCurveToolTip);
                        ((LineCurve)ui.TestCurve).CurveTextMarker.MouseLeave -= new MarkerMouseLeave(HideToolTipOnLeave);

                        if (ui.TestData.Settings.TestType == REMCommon.REMTestType.OPMMeasurement)
                        {
                            Curve couplerCurve = ((RecdTestUi.RecdCurveView)(ui)).GetCouplerCurve();
                            if (couplerCurve != null)
                                ((LineCurve)couplerCurve).CurveTextMarker.MouseClicked -= new MarkerMouseClickedDelegate(OnMarkerMouseClicked);

                        }
                    }

                    this.testUIs.Remove(ui);
                    // The current test is highlighted again after removal, and OPMMeasurement
                    // deletions also redraw the test data before the chart updates and the
                    // listener is told.
                    HighlightTestData(testLogic.TestDataSet.CurrentTest);
                    if (e.Settings.TestType == REMCommon.REMTestType.OPMMeasurement)
                        ShowTestData();

                    this.chart.UpdateUi();
                    if (curveListChanged != null)
                        curveListChanged();

                    break;

                }
            }
        }

        /// <summary>
        /// Once on the UI thread, the panel shows the test's information when the current side has
        /// no data, otherwise the current test's curve information. Combined screen mode then
        /// follows AllowCombinedScreenMode, the data and targets are redrawn, the chart is
        /// configured and titled for the test, the axis limits are updated and the listener is
        /// notified.
        /// </summary>
        private void OnMeasurementEnded()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MeasurementEndedDelagate(OnMeasurementEnded), new object[0]);
                return;
            }
            if ((this.testLogic != null) && !this.testLogic.TestDataSet.HasData(this.mainLogic.CurrentEarSide))
            {
                List<string> testInformationFirstColumn = new List<string>();
                List<string> testInformationSecondColumn = new List<string>();
                this.testLogic.GetTestInformation(testInformationFirstColumn, testInformationSecondColumn);
                this.UpdateInformations(testInformationFirstColumn, testInformationSecondColumn);
            }
            else if ((testLogic != null) && (testLogic.TestDataSet.CurrentTest != null))
            {
                List<string> testInformationFirstColumn = new List<string>();
                List<string> testInformationSecondColumn = new List<string>();
                this.testLogic.TestDataSet.CurrentTest.GetCurveInformation(testInformationFirstColumn, testInformationSecondColumn);
                this.UpdateInformations(testInformationFirstColumn, testInformationSecondColumn);
            }

            if (testLogic != null)
                this.UpdateCombinedScreen(testLogic.TestSetup.AllowCombinedScreenMode);
            this.ShowTestData();
            this.BuildAllTargetCurves();
            if (testLogic != null)
            {
                ConfigureChart(testLogic.TestGroup());
                this.chart.TitleText = this.testLogic.TestSetup.TestName;
            }
            this.chart.UpdateUi();
            this.UpdateAxisLimits(testLogic);

            if (curveListChanged != null)
                curveListChanged();
        }

        /// <summary>
        /// Reuses MeasurementEndedDelagate to re-post itself, since that delegate takes no
        /// arguments. It makes every TestUI's text marker visible, then rebuilds the targets,
        /// highlights the current test and updates the input level.
        /// </summary>
        private void ShowCurveMarkersAfterMeasurement()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MeasurementEndedDelagate(ShowCurveMarkersAfterMeasurement), new object[0]);
                return;
            }
            foreach (TestUI ui in this.testUIs)
            {
                ui.CurveTextMarkerVisible = true;
            }
            this.BuildAllTargetCurves();
            this.HighlightTestData(testLogic.TestDataSet.CurrentTest);
            this.UpdateInputLevel();
        }

        private void UpdateUclCurve(bool displayUclCurve, List<XYPoint> listUCLCurve)
        {
            // If the UCL is turned off, any curve is removed and set to null and none is
            // created, so a later call with the UCL on creates it again.
            if (!displayUclCurve)
            {
                chart.RemoveCurve(uclCurve);
                chart.UpdateUi();
                uclCurve = null;
                return;
            }

            // The first call after the UCL was off creates the red curve in the coordinate system
            // of the current test's group. Later calls replace only its data, so the same chart
            // curve is kept.
            if (uclCurve == null)
            {
                uclCurve = chart.NewCurve<LineCurve>();
                uclCurve.CoordinateSystem = SelectCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestGroup());
                uclCurve.DataList = listUCLCurve;
                // In HL mode the points are converted from SPL to HL after assignment, so DataList
                // ends up holding the converted list.
                if (IsHlModeActive())
                    uclCurve.DataList = ConvertSplToHl(uclCurve.DataList);
                uclCurve.Color = Color.Red;
                chart.AddCurve(uclCurve);
            }
            else
            {
                uclCurve.DataList = listUCLCurve;
                if (IsHlModeActive())
                    uclCurve.DataList = ConvertSplToHl(uclCurve.DataList);
            }
            chart.UpdateUi();
        }
    }
}
