/*
 * Keeps a chart, a test-information panel and a lower panel in step with the shared MainLogic
 * singleton and its session logic, and writes chart changes back into the tests. The constructor
 * builds the controls, axes and chart event links; Initialize must then be called to attach the
 * session, protocol, ear-side and running-state handlers. Most handlers first re-post themselves
 * to the UI thread with BeginInvoke, then update the testLogic, testLogics and runningState fields
 * and redraw through RefreshTestData and ApplyTestLogic. Going the other way, axis scrolling
 * stores the visible intensity range in the test data and setup, and input-level scrolling goes to
 * the session's current test logic.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZenveNo.MelleFen;
using ZenveNo.UI;

namespace ZALNERO.HIT.TestUI
{
    public partial class ContentArea : UserControl, ICurveUpdates
    {
        /// <summary>
        /// Taken from MainLogic.Instance in the constructor; every event subscription in Initialize
        /// goes through it.
        /// </summary>
        ZALNERO.HIT.MainLogic.MainLogic mainLogic;

        /// <summary>
        /// HitChart_Scroll does nothing while this is null, because the stored range is read from
        /// this curve's coordinate system.
        /// </summary>
        FilledCurve filledCurve;
        /// <summary>
        /// For Acoustics tests, OnNewProtocolSelected moves this curve between mainCoordinates and
        /// dataCoordinates.
        /// </summary>
        FilledCurve responseCurve;
        /// <summary>
        /// Test whose setup drives the title, the labels and the running-state checks;
        /// OnNewProtocolSelected returns early while it is null.
        /// </summary>
        TestLogic testLogic;
        List<TestUI> testUis;
        /// <summary>
        /// Tests whose stored chart range HitChart_Scroll overwrites when their test type maps to
        /// the same coordinate system as filledCurve.
        /// </summary>
        List<TestLogic> testLogics;
        /// <summary>
        /// HitChart_Scroll matches each test's GetCoordinateSystem result against filledCurve's
        /// system by reference, so tests on different systems keep separate ranges.
        /// </summary>
        CoordinateSystem mainCoordinates;
        CoordinateSystem dataCoordinates;
        CoordinateSystem thdCoordinates;
        CoordinateSystem inOutCoordinates;
        CoordinateSystem currentCoordinates;
        CoordinateSystem recoveryCoordinates;
        CoordinateSystem levelCoordinates;
        CoordinateSystem phaseCoordinates;
        CoordinateSystem extraType512Coordinates;
        CoordinateSystem auxiliaryCoordinates;
        CoordinateSystem additionalCoordinates;
        CoordinateSystem delayCoordinates;

        List<XYPoint> frequencyPoints;
        Curve curve1;
        Curve curve2;
        Curve curve3;
        Curve curve4;
        Curve curve5;
        PointMarker[] pointMarkers;
        PointMarker[] lowerLimitMarkers;

        /// <summary>
        /// Backing delegate for the CoordinateSystemChanged event.
        /// </summary>
        CoordinateSystemChangedDelegate coordinateSystemChanged;

        TestUI curveView;
        /// <summary>
        /// Starts as Stopped and is only updated by OnTestRunningStateChanged while the control is
        /// visible.
        /// </summary>
        TestRunningState runningState;
        TestInformations testInformations;
        bool cursorVisible;

        LineCurve lineCurve1;
        LineCurve horizontalCurve;
        TextMarker textMarker;

        Point mouseOverPoint;
        int barUpdateCounter;
        bool hasCombinedResponse;
        bool isMeasuring;
        bool curveLabelsMovable;

        /// <summary>
        /// The constructor sets both coordinates to double.MinValue.
        /// </summary>
        XYPoint labelValue;
        bool isDialogOpen;
        /// <summary>
        /// The window that displays the curve information
        /// </summary>
        CurveInfomationDialog curveInfoDialog;
        /// <summary>
        /// Text for DbSPL
        /// </summary>
        string dbSplLabel;
        /// <summary>
        /// Text for gain 
        /// </summary>
        string dbGainLabel;

        /// <summary>
        /// Written only through the IsActivated setter, which has no getter.
        /// </summary>
        bool isActivated;

        /// <summary>
        /// Created once in the constructor and never replaced.
        /// </summary>
        private readonly FilledCurveExtendedManager curveManager;
        /// <summary>
        /// update the list of the testinformations
        /// </summary>
        UpdateCurveListDelegate updateCurveListHandler;
        private System.ComponentModel.IContainer components;
        private HITChart chart;
        private ZenveNo.UI.TableLayoutPanel layoutPanel;
        private ZenveNo.UI.Panel chartPanel;
        internal ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.Panel lowerPanel;
        private ZenveNo.UI.Slider voiceslider;
        private ZenveNo.UI.Label frequencyLabel;

        /// <summary>
        /// This occurs if the coordinatesystem changed(useing the cursor and clicking inside one of the coordinatesystem)
        /// </summary>
        public event CoordinateSystemChangedDelegate CoordinateSystemChanged
        {
            // Adding and removing go straight to the coordinateSystemChanged delegate field.
            add { coordinateSystemChanged += value; }
            remove { coordinateSystemChanged -= value; }
        }

        /// <summary>
        /// Sets whether the content area is active. When deactivated the curve information window is hidden.
        /// </summary>
        public bool IsActivated
        {
            set
            {
                isActivated = value;
                // The dialog is created only in dual-screen mode, so it is null otherwise and
                // nothing is hidden.
                if (!value && curveInfoDialog != null)
                    curveInfoDialog.Hide();
            }
        }

        /// <summary>
        /// The constructor sets this to true.
        /// </summary>
        public bool UpdateTestinformations { set; get; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ContentArea() : base()
        {
            this.mainLogic = ZALNERO.HIT.MainLogic.MainLogic.Instance;
            this.testLogics = new List<TestLogic>();
            this.testUis = new List<TestUI>();
            runningState = TestRunningState.Stopped;
            this.UpdateTestinformations = true;
            curveManager = new FilledCurveExtendedManager();
            // Double buffering together with painting only in WM_PAINT draws each frame off-screen
            // first, and ResizeRedraw repaints the whole control on every resize.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // Default SPL and gain texts; ApplyTestSetup swaps them for the simulated-coupler
            // texts when a test needs it.
            dbSplLabel = ZALNERO.HIT.HITCommon.Properties.Resource.textDBSPL;
            dbGainLabel = ZALNERO.HIT.HITCommon.Properties.Resource.textDbGain;
            // Creates the designer controls, so ConfigureAxes and the chart subscriptions below
            // come after it.
            InitializeComponent();
            ConfigureAxes();
            labelValue.X = double.MinValue;
            labelValue.Y = double.MinValue;
            // Scrolling the input level goes to OnInputLevelScrolled, and changing the axis scale
            // goes to HitChart_Scroll.
            chart.InputLevelChanged += new ChartInputs.InputLevelChangedHandler(OnInputLevelScrolled);
            chart.AxisScaleChanged += new ChartNotifications.AxisScaleChangedHandler(HitChart_Scroll);
            // In dual-screen mode the curve information dialog is built once at a fixed position
            // (10, 410) and starts with the Threshold test type.
            if (ZALNERO.HIT.MainLogic.MainLogic.Instance.GeneralSettings.RunAsDualScreen)
            {
                curveInfoDialog = new CurveInfomationDialog(this);
                curveInfoDialog.Location = new Point(10, 410);
                curveInfoDialog.SetTestType(HITTestTypes.Threshold);
            }
            if (ZALNERO.HIT.MainLogic.MainLogic.Instance.RemoteControlEnabled)
            {
                // With remote control enabled the lower panel is hidden from the start.
                lowerPanel.Visible = false;
            }
        }

        /// <summary>
        /// gets called when the user interface is starting.
        /// </summary>
        public void Initialize()
        {
            // Each subscription uses +=, so calling Initialize a second time would register every
            // handler twice and run each one twice per event.
            mainLogic.EarSideChangedEvent += new EarSideChanged(ApplyEarSideColor);
            mainLogic.SessionLogic.SelectedSessionChangedEvent += new SelectedSessionChangedDelegate(OnSelectedSessionChanged);
            mainLogic.SessionLogic.CurrentTestLogicEvent += new CurrentTestLogicChangedDelegate(OnCurrentTestLogicChanged);
            mainLogic.SessionLogic.CombinedScreenStateEvent += new CombinedScreenChangedDelagate(OnCombinedScreenChanged);
            mainLogic.NewProtocolSelectedEvent += new NewProtocolSelectedDelegate(OnNewProtocolSelected);
            mainLogic.SessionLogic.OverlaySessionAddedEvent += new OverlaySessionAddedDelegate(OnOverlaySessionAdded);
            mainLogic.SessionLogic.TestRunningStateEvent += new TestRunningStateChangedDelagate(OnTestRunningStateChanged);
        }

        /// <summary>
        /// Stores the changed chart intensity range in the tests that use the current coordinate system.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="forward"></param>
        void HitChart_Scroll(object sender, bool forward)
        {
            // Without a filled curve there is no axis range to store.
            if (filledCurve == null)
                return;
            double maxY = 0;
            double minY = 0;
            // The axis values are double, and the casts below truncate toward zero: a max of 120.7
            // is stored as 120 and a min of -10.5 as -10.
            maxY = filledCurve.CoordinateSystem.YAxis.Max;
            minY = filledCurve.CoordinateSystem.YAxis.Min;
            // When the Y axis is reversed, the axis max is stored as the minimum
            // intensity and the min as the maximum, so the stored pair keeps the orientation the
            // test expects.
            if (chart.IsYAxisReversed() && testLogic != null && testLogic.TestDataSet != null)//inverse up/down mode
            {
                testLogic.TestDataSet.MinimumChartIntensity = (int)maxY;
                testLogic.TestDataSet.MaximumChartIntensity = (int)minY;
                testLogic.TestSetup.MinimumChartIntensity = (int)maxY;
                testLogic.TestSetup.MaximumChartIntensity = (int)minY;
            }
            else if (!chart.IsYAxisReversed() && testLogic != null && testLogic.TestDataSet != null)
            {
                testLogic.TestDataSet.MinimumChartIntensity = (int)minY;
                testLogic.TestDataSet.MaximumChartIntensity = (int)maxY;
                testLogic.TestSetup.MinimumChartIntensity = (int)minY;
                testLogic.TestSetup.MaximumChartIntensity = (int)maxY;
            }
            // Every listed test that shares filledCurve's coordinate system gets the same stored
            // range as the current test, with the same reversed-axis swap.
            foreach (var logic in testLogics)
            {
                if (GetCoordinateSystem(logic.TestSetup.TestType) == filledCurve.CoordinateSystem)
                {
                    if (chart.IsYAxisReversed() && logic != null && logic.TestDataSet != null)//inverse up/down mode
                    {
                        logic.TestDataSet.MinimumChartIntensity = (int)maxY;
                        logic.TestDataSet.MaximumChartIntensity = (int)minY;
                        logic.TestSetup.MinimumChartIntensity = (int)maxY;
                        logic.TestSetup.MaximumChartIntensity = (int)minY;
                    }
                    else if (!chart.IsYAxisReversed() && logic != null && logic.TestDataSet != null)
                    {
                        logic.TestDataSet.MinimumChartIntensity = (int)minY;
                        logic.TestDataSet.MaximumChartIntensity = (int)maxY;
                        logic.TestSetup.MinimumChartIntensity = (int)minY;
                        logic.TestSetup.MaximumChartIntensity = (int)maxY;
                    }
                }

            }
            // Runs after the ranges are stored, so the filled-curve points are recomputed against
            // the new values.
            UpdateFillCurvePoints();
        }

        /// <summary>
        /// Takes care of the input level change from the chart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="forwardvalue"></param>
        void OnInputLevelScrolled(object sender, int forwardvalue)
        {
            // A hidden control ignores chart scrolling.
            if (!this.Visible)
                return;

            // Goes to the session's current test logic, not the testLogic field, and stores the
            // level only as a temporary input level.
            if (mainLogic.SessionLogic.CurrentTestLogic != null)
                mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(forwardvalue);
        }

        /// <summary>
        /// enables or disables test running controlls.
        /// </summary>
        /// <param name="state"></param>
        void OnTestRunningStateChanged(TestRunningState state)
        {
            // The event can arrive on another thread; BeginInvoke queues the same call on the UI
            // thread and returns at once, so the rest runs later on that thread.
            if (this.InvokeRequired)
            {
                BeginInvoke(new TestRunningStateChangedDelagate(OnTestRunningStateChanged), state);
                return;
            }
            // When hidden, runningState is not updated and no control is enabled or disabled.
            if (!this.Visible)
                return;
            runningState = state;
            // While a test runs, chart interaction, the information panel and the lower panel are
            // all disabled.
            if (state == TestRunningState.Running)
            {
                chart.SetInteractionEnabled(false);
                testInformations.Enabled = false;

                // The input-level scroll bar stays enabled during a run only for continuous
                // measurement whose stimulus recording type is not
                // TwoDimensionalNoGlobalOrSweptLevel; this check reads the testLogic field.
                if (mainLogic.SessionLogic.ContinuousMeasurement == true 
                     && HITUtility.RecordingType(testLogic.TestSetup.StimulusType ) == RecordingType.TwoDimensionalNoGlobalOrSweptLevel)
                {
                    chart.ScrollBarInputLevelEnabled = false;
                }
                if (mainLogic.SessionLogic.ContinuousMeasurement == false)
                    chart.ScrollBarInputLevelEnabled = false;

                lowerPanel.Enabled = false;

            }
            else
            {
                // Any state other than Running re-enables every control and reloads the test data.
                chart.SetInteractionEnabled(true);
                testInformations.Enabled = true;
                chart.ScrollBarInputLevelEnabled = true;
                lowerPanel.Enabled = true;
                RefreshTestData();
            }
        }

        /// <summary>
        /// if a new overlaytest is added, testinformations are updated
        /// </summary>
        /// <param name="currentProtocol"></param>
        /// <param name="oldestOverlaySessionData"></param>
        void OnOverlaySessionAdded(ProtocolSetup currentProtocol, SessionData oldestOverlaySessionData)
        {
            // Unlike the other session handlers, this one does not marshal to the UI thread.
            RefreshTestData();
        }

        /// <summary>
        /// The combined screen state has changed. Update the output.
        /// </summary>
        /// <param name="combinedScreen"></param>
        void OnCombinedScreenChanged(bool combinedScreen)
        {
            // Visibility is checked before marshalling, so a hidden control drops the event on any
            // thread.
            if (!this.Visible)
                return;
            if (this.InvokeRequired)
            {
                BeginInvoke(new CombinedScreenChangedDelagate(OnCombinedScreenChanged), combinedScreen);
                return;
            }
            // The combined test logics are subscribed first, so ApplyTestLogic and RefreshTestData
            // already see the new combined state.
            SubscribeCombinedTestLogics(combinedScreen);

            ApplyTestLogic(testLogic);

            RefreshTestData();
        }

        /// <summary>
        /// The currently selected session has changed. Update the output.
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="selectedSession"></param>
        void OnSelectedSessionChanged(ProtocolSetup setup, SessionData selectedSession)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SelectedSessionChangedDelegate(OnSelectedSessionChanged), setup, selectedSession);
                return;
            }

            // Runs even when the control is hidden; the information text is cleared before the new
            // session is applied.
            testInformations.Text = string.Empty;
            // For the actual session the information panel is enabled and the input-level scroll
            // bar is hidden.
            if (mainLogic.SessionLogic.SelectedSession.IsActualSession == true)
            {
                testInformations.Enabled = true;
                chart.ScrollBarInputLevelVisible = false;
            }
            ApplyProtocolTests(setup);

            RefreshTestData();
        }

        /// <summary>
        /// Applies the first test of the protocol.
        /// </summary>
        /// <param name="protocol"></param>
        void ApplyProtocolTests(ProtocolSetup protocol)
        {
            // Only the first test of the protocol sets the labels; a null or empty protocol leaves
            // them as they were.
            if (protocol != null && 0 < protocol.Tests.Count)
            {
                ApplyTestSetup(protocol.Tests[0]);
            }
        }

        /// <summary>
        /// If the protocoll is changed the text could also change depending on the protocol.
        /// </summary>
        /// <param name="testsetup"></param>
        void ApplyTestSetup(TestSetup testsetup)
        {
            if (testsetup == null)
                return;

            // Both simulated coupler types switch to the alternative level and gain texts; every
            // other coupler restores the defaults.
            if (testsetup.Coupler == CouplerType.Simulated || testsetup.Coupler == CouplerType.SimulatedRedVolume)
            {
                dbSplLabel = ZALNERO.HIT.HITCommon.Properties.Resource.textDByN;
                dbGainLabel = ZALNERO.HIT.HITCommon.Properties.Resource.textDBGain_N_PA;
            }
            else
            {
                dbSplLabel = ZALNERO.HIT.HITCommon.Properties.Resource.textDBSPL;
                dbGainLabel = ZALNERO.HIT.HITCommon.Properties.Resource.textDbGain;
            }
            // Called after the label texts are chosen for the test type's units.
            UpdateUnitsForTestType(testsetup.TestType);
        }


        /// <summary>
        /// Update the window with new protocol settings.
        /// </summary>
        /// <param name="e"></param>
        void OnNewProtocolSelected(ProtocolSetup e)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new NewProtocolSelectedDelegate(OnNewProtocolSelected), e);
                return;
            }
            // Nothing happens without a current test or while hidden.
            if (testLogic == null || !this.Visible)
                return;
            ApplyProtocolTests(e);
            // With no data for the current ear side, the curve information comes from the test
            // setup (GetTestInformation with NotSet), and the input-level range and value are
            // prepared for the next measurement.
            if (testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide) == false)
            {
                List<string> thresholdLeft = new List<string>();
                List<string> thresholdRight = new List<string>();
                testLogic.GetTestInformation(HITPrintTable.NotSet, thresholdLeft, thresholdRight);
                ShowCurveInformation(thresholdLeft, thresholdRight);
                UpdateInputLevelRange();
                chart.InputlevelValue = (testLogic.CurrentInputLevelToMeasure());
            }
            else
            {

                // With data present, the test data is reloaded first and then the measured curve
                // information of the current test is shown.
                RefreshTestData();
                List<string> thresholdLeft = new List<string>();
                List<string> thresholdRight = new List<string>();
                testLogic.TestDataSet.CurrentTest.GetCurveInformation(thresholdLeft, thresholdRight);
                ShowCurveInformation(thresholdLeft, thresholdRight);
            }
            // Acoustics tests draw the response curve in the main coordinates when shown as a
            // response curve, and in the data coordinates otherwise.
            if (testLogic.TestSetup.TestType == HITTestTypes.Acoustics)
            {
                if(testLogic.TestSetup.ShowAsResponseCurve)
                    responseCurve.CoordinateSystem = mainCoordinates;
                else
                    responseCurve.CoordinateSystem = dataCoordinates;
            }
            ApplyTestLogic(testLogic);
            // Factory protocols always hide the input-level scroll bar, after ApplyTestLogic has
            // run.
            if (e.FactoryProtocol == true)
                chart.ScrollBarInputLevelVisible = false;
        }

        /// <summary>
        /// Sets the chart title picture and color for the current ear side.
        /// </summary>
        /// <param name="usingCoupler"></param>
        void UpdateTitle(bool usingCoupler)
        {
            if (!this.Visible)
                return;
            // Right ear uses blue icons and text, left ear red, and any other side the Both icon
            // in black; within each side a simulated coupler wins over UsingCoupler, which wins
            // over the plain ear icon.
            if (mainLogic.CurrentEarSide == EarSide.Right)
            {
                if (testLogic.TestSetup.Coupler == CouplerType.Simulated || testLogic.TestSetup.Coupler == CouplerType.SimulatedRedVolume)
                {
                    chart.TitlePicture = Properties.Resources.Skull_simulator_blue_24x24;
                    // Only the simulated-coupler branches replace the title text; the other
                    // branches keep the text the caller set, such as the test name from
                    // OnCurrentTestLogicChanged.
                    chart.TitleText = "Earcenter." + testLogic.TestSetup.TestName;
                    chart.TitleTextColor = System.Drawing.Color.Blue;
                }
                else if (testLogic.UsingCoupler)
                {
                    chart.TitlePicture = Properties.Resources.coupler_blue_24x24;
                    chart.TitleTextColor = System.Drawing.Color.Blue;
                }
                else
                {
                    chart.TitlePicture = Properties.Resources.Ear_blue_24x24;
                    chart.TitleTextColor = System.Drawing.Color.Blue;
                }
            }
            else if (mainLogic.CurrentEarSide == EarSide.Left)
            {
                if (testLogic.TestSetup.Coupler == CouplerType.Simulated || testLogic.TestSetup.Coupler == CouplerType.SimulatedRedVolume)
                {
                    chart.TitlePicture = Properties.Resources.Skull_simulator_red_24x24;
                    chart.TitleText = "Earcenter[8]" + testLogic.TestSetup.TestName;
                    chart.TitleTextColor = System.Drawing.Color.Red;
                }
                else if (testLogic.UsingCoupler)
                {
                    chart.TitlePicture = Properties.Resources.coupler_red_24x24;
                    chart.TitleTextColor = System.Drawing.Color.Red;
                }
                else
                {
                    chart.TitlePicture = Properties.Resources.Ear_red_24x24;
                    chart.TitleTextColor = System.Drawing.Color.Red;
                }
            }
            else
            {
                chart.TitlePicture = Properties.Resources.Both_24x24;
                chart.TitleTextColor = System.Drawing.Color.Black;
            }
        }
        /// <summary>
        /// The current test logic has changed. Update the output.
        /// </summary>
        /// <param name="selectedSession"></param>
        void OnCurrentTestLogicChanged(TestLogic selectedSession)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new CurrentTestLogicChangedDelegate(OnCurrentTestLogicChanged), selectedSession);
                return;
            }
            // When SetTestLogic returns false, nothing below runs and the display keeps the
            // previous test.
            if (SetTestLogic(selectedSession) == false)
                return;

            // Data is reloaded before the fill and tolerance curves are rebuilt for the new test
            // type and setup.
            RefreshTestData();
            ApplyTestLogic(selectedSession);
            RebuildFillCurves(selectedSession.TestSetup.TestType);
            RebuildToleranceCurves(selectedSession.TestSetup);
            // The plain test name is set before UpdateTitle, which replaces it only for simulated
            // couplers.
            chart.TitleText = testLogic.TestSetup.TestName;
            UpdateTitle(testLogic.UsingCoupler);
            // SpeechWithPresentationLevel tests hide the up/down buttons; every other test type
            // ends with them visible.
            if (testLogic.TestSetup.TestType == HITTestTypes.SpeechWithPresentationLevel)
                chart.UpDownButtonVisible = false;
            else
            {
                chart.UpDownButtonVisible = false;
                chart.UpDownButtonVisible = true;
            }

            // Makes this control the ICurveUpdates target of the information panel for the new
            // test.
            testInformations.CurveUpdatesInterface = this;
            // Cursor curves are redrawn only while the cursor is shown.
            if (cursorVisible == true)
                UpdateCursorCurves(true);
        }
    }
}
