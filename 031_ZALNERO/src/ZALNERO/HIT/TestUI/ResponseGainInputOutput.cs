using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ZenveNo.UI;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.HITCommon;
using App.ResponseGain;
using InputOutputCurves;
using Label = ZenveNo.UI.Label;
using Panel = ZenveNo.UI.Panel;
using RadioButton = ZenveNo.UI.RadioButton;
using TableLayoutPanel = ZenveNo.UI.TableLayoutPanel;
using ToolTip = ZenveNo.UI.ToolTip;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.HIT.TestUI
{
	/// <summary>
	/// OnVisibleChanged hands this control to the test-information panel as its
	/// CurveUpdatesInterface, so that panel can call back into UpdateCurves, UpdateCurve and
	/// SetCurrentTestData.
	/// </summary>
	public class ResponseGainInputOutput : UserControl, ICurveUpdates
	{
		#region Eventhandler, Delegates und private vars

		//the main controller for this module
		private MainLogic.MainLogic mainLogic;
		//my two background curves (one for each chart)
		private FilledCurve responseBackground;
		/// <summary>
		/// Each background is a filled rectangle spanning its chart's whole plot area, drawn at
		/// order -5 behind the curves. Its coordinate system's axis bounds are also the source that
		/// OnAxisScaleChanged and UpdateBackgroundCurves read the current Y range from.
		/// </summary>
		private FilledCurve inputOutputBackground;

		/// <summary>
		/// The combined logic is assigned only in SetTestLogic, and only when the incoming logic's
		/// type is GenericResponseGainDuallScreen. The two sub-logic fields below are copied from
		/// its InputOutputLogic and ResponseLogic properties, and many handlers return early while
		/// they are still null.
		/// </summary>
		private ResponseGainInputOutputLogic responseGainLogic;
		private InputOutputLogic inputOutputLogic;
		private ResponseLogic responseLogic;

		/// <summary>
		/// Whichever sub-logic currently has the user's focus. Its test events are wired through
		/// RegisterTestLogicEvents, so every switch unregisters the old logic before assigning the
		/// new one; otherwise handlers would be attached twice. UpdateBackgroundColors also
		/// reassigns it from ActiveTestType.
		/// </summary>
		private TestLogic activeLogic;
		/// <summary>
		/// The response chart uses TestDestortionResponseLoopLow (level), TestImdResponseLoopLow
		/// (gain) or GenericResponse (both). The input/output chart uses GenericInputOutput
		/// (level), TestImdResponseLoopHigh (gain) or the OR of those two (both).
		/// </summary>
		private HITTestTypes activeTestType;
		/// <summary>
		/// Holds one view per shown test data. RefreshCurves rebuilds the list wholesale through
		/// ClearTestUIs, while OnTestCreated appends one entry without touching the others.
		/// </summary>
		private List<TestUI> testUIs;
		/// <summary>
		/// Null means nothing is highlighted. The context-menu handlers dereference it without
		/// checks; they are reachable only through the menu, which OnMarkerMouseClicked builds only
		/// when a selection exists.
		/// </summary>
		private TestUI selectedTestUI = null;
		private CoordinateSystem responseCoordinates = null;
		private CoordinateSystem inputOutputCoordinates = null;

		/// <summary>
		/// These unit texts start as SPL and plain gain, are switched by UpdateUnits according to
		/// the coupler, and are read by the axis setup and the cursor text.
		/// </summary>
		private string levelUnitText;
		private string gainUnitText;

		/// <summary>
		/// The cursor consists of a horizontal line, a vertical line and a text marker on the chart
		/// under the mouse, plus a mirror line at the same Y on the other chart. ShowCursor
		/// recreates all four each time it shows the cursor.
		/// </summary>
		private LineCurve cursorVerticalLine = null;
		private LineCurve cursorHorizontalLine = null;
		private LineCurve cursorMirrorLine = null;
		private TextMarker cursorTextMarker = null;
		private bool cursorVisible = false;
		/// <summary>
		/// The limit curves are created lazily by UpdateToleranceLimits and reused afterwards.
		/// OnMeasurementEnded also passes them to every view.
		/// </summary>
		private Curve upperLimitCurve = null;
		private Curve lowerLimitCurve = null;

		/// <summary>
		/// Records which chart the mouse is over: TestDestortionResponseLoopLow for the response
		/// chart, GenericInputOutput for the input/output chart, and UnknownHitType after leaving a
		/// chart while the cursor is shown.
		/// </summary>
		private HITTestTypes cursorTestType;
		/// <summary>
		/// The mouse-move handlers skip UpdateCursor when this point has not changed.
		/// OnAxisScaleChanged replays the point so the cursor follows a rescaled axis.
		/// </summary>
		private Point lastCursorPoint;
		private TestRunningState testRunningState;
		private bool curveLabelsMovable = false;
		/// <summary>
		/// A value of double.MinValue in both coordinates means no label move is pending.
		/// OnMarkerMoved fills it in, and StoreLabelPosition writes it to the test and then resets
		/// it to that sentinel.
		/// </summary>
		private XYPoint movedLabelPosition = new XYPoint();

		/// <summary>
		/// This flag is true between MouseDown and MouseUp on either chart. While it is set, the
		/// wheel changes smoothing, and OnAxisScaleChanged and OffsetYaxis do nothing.
		/// </summary>
		private bool mouseButtonDown = false;
		private TestInformations testInformations;
		private bool testInformationVisible;
		/// <summary>
		/// Created only in dual-screen mode. It is shown and hidden along with this control's
		/// visibility and with ModuleVisible.
		/// </summary>
		private CurveInfomationDialog curveInformationDialog;

		/// <summary>
		/// This curve exists only between OnSingleFrequency(true) and OnSingleFrequency(false). It
		/// is either a LineCurve or a BarCurve on the response chart, and singleFrequencyBar is its
		/// one-point companion bar on the input/output chart.
		/// </summary>
		private Curve singleFrequencyCurve;
		private BarCurve singleFrequencyBar;

		/// <summary>
		/// Counts update calls so that bar-type single-frequency curves are redrawn only on every
		/// fifth call.
		/// </summary>
		private int singleFrequencyUpdateCount = 0;
		/// <summary>
		/// One manager instance is shared by every ResponseGainCurveView built in CreateTestUI.
		/// </summary>
		private readonly FilledCurveExtendedManager filledCurveManager = new FilledCurveExtendedManager();
		
		private bool InVisibleChanging = false;

		/// <summary>
		/// This is the backing delegate of OnUpdateCurveList. It is invoked after deletions and
		/// after most level/gain radio clicks.
		/// </summary>
		private UpdateCurveListDelegate updateCurveList;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private Panel responseOptionsPanel;
		private Panel inputOutputOptionsPanel;
		private Panel inputOutputChartPanel;
		private Panel responseChartPanel;
		private HITChart inputOutputChart;
		private HITChart responseChart;
		private RadioButton responseBothRadioButton;
		private RadioButton responseGainRadioButton;
		private RadioButton responseLevelRadioButton;
		private RadioButton inputOutputBothRadioButton;
		private RadioButton inputOutputGainRadioButton;
		private RadioButton inputOutputLevelRadioButton;
		private Label frequencyLabel;
		private Slider frequencySlider;
		private ToolTip curveToolTip;

		/// <summary>
		/// The host writes this property; no getter is exposed. The value is stored in
		/// InVisibleChanging.
		/// </summary>
		public bool IsActivated
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				InVisibleChanging = value;
				// Hide the curve information dialog while the module is not active.
				if (value == false && curveInformationDialog != null)
					curveInformationDialog.Hide();
			}
		}
		#endregion

		#region public sub
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResponseGainInputOutput()
		{
			// The singleton is captured once here. The event subscriptions on it are deferred to
			// Initialize.
			mainLogic = MainLogic.MainLogic.Instance;
			// These styles make WinForms paint the control through an off-screen buffer, do all
			// painting in WM_PAINT and repaint the whole control on resize.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.UserPaint, true);
			this.testUIs = new List<TestUI>();

			this.levelUnitText = HITCommon.Properties.Resource.textDBSPL;
			this.gainUnitText = HITCommon.Properties.Resource.textDbGain;

			// The cursor targets the response chart until the mouse enters a chart.
			cursorTestType = HITTestTypes.TestDestortionResponseLoopLow;
			this.testRunningState = TestRunningState.StoppedDone;
			this.testInformationVisible = false;

			// The order matters: InitializeComponent creates the charts that InitializeAxes
			// configures. CreateBackgroundCurves further down also needs the coordinate systems
			// that InitializeAxes creates.
			this.InitializeComponent();

			this.InitializeAxes();


			// Starts the label-move buffer in its "nothing pending" state.
			movedLabelPosition.X = double.MinValue;
			movedLabelPosition.Y = double.MinValue;

			// Input-level scroll and axis-scale changes come only from the response chart. The
			// axis change is mirrored onto the input/output chart in OnAxisScaleChanged.
			this.responseChart.InputLevelChanged += new ChartInputs.InputLevelChangedHandler(this.OnInputLevelChanged);
			this.responseChart.AxisScaleChanged += new ChartNotifications.AxisScaleChangedHandler(this.OnAxisScaleChanged);
			this.responseChart.TitleText = HITCommon.Properties.Resource.textResponseGainForDualScreen;
			this.inputOutputChart.TitleText = HITCommon.Properties.Resource.textInputOutputForDualScreen;

			this.CreateBackgroundCurves();

			// Limits the response chart's input-level control to the range 40 to 100.
			this.responseChart.SetMaxInputLevel(100);
			this.responseChart.SetMinInputLevel(40);

			// In dual-screen mode, curve details go to a separate dialog placed at a fixed screen
			// offset. Otherwise they go to the test-information panel.
			if (MainLogic.MainLogic.Instance.GeneralSettings.RunAsDualScreen)
			{
				this.curveInformationDialog = new CurveInfomationDialog(this);
				this.curveInformationDialog.Location = new Point(10, 410);
				this.curveInformationDialog.SetTestType(HITTestTypes.GenericResponseGainDuallScreen);
			}
		}

		/// <summary>
		/// Subscribes to the main and session logic. Each call adds the handlers again, so this is
		/// meant to run once after construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialize()
		{
			this.mainLogic.ProtocolChangedEvent += new ProtocolChangedDelegate(this.OnProtocolChanged);
			this.mainLogic.EarSideChangedEvent += new EarSideChanged(this.OnEarSideChanged);
			this.mainLogic.SessionLogic.SelectedSessionChangedEvent += new SelectedSessionChangedDelegate(this.OnSelectedSessionChanged);
			this.mainLogic.SessionLogic.CurrentTestLogicEvent += new CurrentTestLogicChangedDelegate(this.OnCurrentTestLogicChanged);
			this.mainLogic.SessionLogic.CombinedScreenStateEvent += new CombinedScreenChangedDelagate(this.OnCombinedScreenStateChanged);
			this.mainLogic.NewProtocolSelectedEvent += new NewProtocolSelectedDelegate(this.OnNewProtocolSelected);
			this.mainLogic.SessionLogic.OverlaySessionAddedEvent += new OverlaySessionAddedDelegate(this.OnOverlaySessionAdded);
			this.mainLogic.SessionLogic.TestRunningStateEvent += new TestRunningStateChangedDelagate(this.OnTestRunningStateChanged);
		}
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnProtocolChanged()
		{
			// When called from a worker thread, the handler queues itself on the UI thread and
			// returns; the queued call then passes this check.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ProtocolChangedDelegate(this.OnProtocolChanged), new object[0]);
				return;
			}
			// Events that arrive while the control is hidden are dropped. OnVisibleChanged
			// resynchronises later through OnCurrentTestLogicChanged.
			if (!this.Visible)
			{
				return;
			}
			if (this.responseLogic == null || this.inputOutputLogic == null)
			{
				return;
			}
			// The response chart shows only the first entry of the setup's InputLevel list,
			// truncated to an int.
			this.responseChart.InputlevelValue = (int)((SettingsData.TestSetupCommon)this.responseLogic.TestSetup).InputLevel[0];
			this.frequencySlider.Value = ((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency;
			this.UpdateFrequencyLabel(((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency);
			if (inputOutputLogic != null)
			{
				// The frequency slider and its label are hidden unless the input/output stimulus
				// is Scan_Stim_Noise or the active logic's stimulus is Cont_Stim_Noise. The same
				// rule is repeated in several handlers below.
				if (this.inputOutputLogic.TestSetup.StimulusType != StimulusType.Scan_Stim_Noise && this.activeLogic.TestSetup.StimulusType != StimulusType.Cont_Stim_Noise)
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = false;
				}
				else
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = true;
				}
			}
		}

		/// <summary>
		/// The response chart's axis step is copied to the input/output chart. The new response Y
		/// range, truncated to int, is then stored both in the data set and in the setup as the
		/// chart intensity range; a range of 37.5 to 150.0 is stored as 37 and 150. Afterwards the
		/// backgrounds are stretched to the new range and the cursor is replayed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAxisScaleChanged(object sender, bool increase)
		{
			// A scale change that arrives while a mouse button is held on a chart is ignored.
			if (this.mouseButtonDown)
			{
				return;
			}
			this.inputOutputChart.ShiftAxisScale(increase);
			double yMax = 0.0;
			double yMin = 0.0;
			yMax = responseBackground.CoordinateSystem.YAxis.Max;
			yMin = responseBackground.CoordinateSystem.YAxis.Min;
			this.responseGainLogic.TestDataSet.MinimumChartIntensity = (int)yMin;
			this.responseGainLogic.TestDataSet.MaximumChartIntensity = (int)yMax;
			this.responseGainLogic.TestSetup.MinimumChartIntensity = (int)yMin;
			this.responseGainLogic.TestSetup.MaximumChartIntensity = (int)yMax;
			this.UpdateBackgroundCurves();
			if (this.cursorVisible)
			{
				this.UpdateCursor(this.lastCursorPoint);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputLevelChanged(object sender, int inputLevel)
		{
			// A scroll of the input level while the control is hidden is ignored. Otherwise it
			// becomes a temporary level on the response logic, and the stored setup is not
			// changed.
			if (!this.Visible)
			{
				return;
			}
			if (this.responseLogic != null)
			{
				this.responseLogic.SetTemporaryInputLevel(inputLevel);
			}
		}

		/// <summary>
		/// While a test runs, both charts and both option panels are locked. The input-level scroll
		/// bar stays usable only in continuous measurement whose recording type is not LIVE. Any
		/// other state unlocks everything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTestRunningStateChanged(TestRunningState state)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TestRunningStateChangedDelagate(this.OnTestRunningStateChanged), new object[]
				{
		state
				});
				return;
			}
			if (!this.Visible)
			{
				return;
			}
			// The state is kept only while the control is visible. ChangeSmoothing,
			// OnMarkerMouseClicked and OnNewProtocolSelected read it.
			this.testRunningState = state;
			if (state == TestRunningState.TestRunning)
			{
				this.responseChart.SetInteractionEnabled(false);
				this.inputOutputChart.SetInteractionEnabled(false);
				this.inputOutputOptionsPanel.Enabled = (this.responseOptionsPanel.Enabled = false);
				if (this.mainLogic.SessionLogic.ContinuousMeasurement && HITUtility.RecordingType(this.activeLogic.TestSetup.StimulusType) == RecordingType.LIVE)
				{
					this.responseChart.ScrollBarInputLevelEnabled = false;
				}
				if (!this.mainLogic.SessionLogic.ContinuousMeasurement)
				{
					this.responseChart.ScrollBarInputLevelEnabled = false;
				}
				this.testInformations.Enabled = false;
			}
			else
			{
				this.responseChart.SetInteractionEnabled(true);
				this.inputOutputChart.SetInteractionEnabled(true);
				this.inputOutputOptionsPanel.Enabled = (this.responseOptionsPanel.Enabled = true);
				this.responseChart.ScrollBarInputLevelEnabled = true;
				this.testInformations.Enabled = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnOverlaySessionAdded(ProtocolSetup protocol, SessionData session)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCombinedScreenStateChanged(bool combined)
		{
		}

		/// <summary>
		/// The handler acts only for the actual session and only once both sub-logics exist. The
		/// slider is reloaded from the input/output setup and then pushed into both sub-logics as
		/// the single-frequency level, so both logics measure at the same frequency.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSelectedSessionChanged(ProtocolSetup protocol, SessionData session)
		{
			if (this.Visible && session.IsActualSession && this.responseLogic != null && this.inputOutputLogic != null)
			{
				this.responseChart.InputlevelValue = (int)((SettingsData.TestSetupCommon)this.responseLogic.TestSetup).InputLevel[0];
				this.frequencySlider.Value = ((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency;
				this.UpdateFrequencyLabel(this.frequencySlider.Value);
				this.responseLogic.SingleFrequencyFrequencyLevel = (this.inputOutputLogic.SingleFrequencyFrequencyLevel = this.frequencySlider.Value);
				if (inputOutputLogic != null)
				{
					if (this.inputOutputLogic.TestSetup.StimulusType != StimulusType.Scan_Stim_Noise && this.activeLogic.TestSetup.StimulusType != StimulusType.Cont_Stim_Noise)
					{
						this.frequencySlider.Visible = this.frequencyLabel.Visible = false;
					}
					else
					{
						this.frequencySlider.Visible = this.frequencyLabel.Visible = true;
					}
				}
				// Units follow the coupler of the protocol's first test. An empty protocol leaves
				// them unchanged.
				if (protocol != null && 0 < protocol.Tests.Count)
				{
					this.UpdateUnits(protocol.Tests[0]);
				}
			}
		}

		/// <summary>
		/// Refreshes units, slider and curve details for a newly chosen protocol. When the active
		/// logic has no data for the current ear, the protocol's test information is shown;
		/// otherwise curves are rebuilt and the current test's curve details are shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNewProtocolSelected(ProtocolSetup protocol)
		{
			if (!this.Visible)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new NewProtocolSelectedDelegate(this.OnNewProtocolSelected), new object[]
				{
		protocol
				});
				return;
			}
			if (protocol != null && 0 < protocol.Tests.Count)
			{
				this.UpdateUnits(protocol.Tests[0]);
			}
			// This first visibility decision runs only for an idle GenericInputOutput active logic
			// and looks at that logic's stimulus alone. The check further down can overwrite it.
			if (this.testRunningState != TestRunningState.TestRunning && this.activeLogic != null && this.activeLogic.TestSetup.TestType == HITTestTypes.GenericInputOutput)
			{
				if (this.activeLogic.TestSetup.StimulusType != StimulusType.Scan_Stim_Noise && this.activeLogic.TestSetup.StimulusType != StimulusType.Cont_Stim_Noise)
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = false;
				}
				else
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = true;
				}
			}
			if (this.responseLogic == null || this.inputOutputLogic == null)
			{
				return;
			}
			this.responseChart.InputlevelValue = (int)((SettingsData.TestSetupCommon)this.responseLogic.TestSetup).InputLevel[0];
			this.frequencySlider.Value = ((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency;
			this.UpdateFrequencyLabel(this.frequencySlider.Value);
			 
			this.responseLogic.SingleFrequencyFrequencyLevel = (this.inputOutputLogic.SingleFrequencyFrequencyLevel = this.frequencySlider.Value);
			if (inputOutputLogic != null)
			{
				if (this.inputOutputLogic.TestSetup.StimulusType != StimulusType.Scan_Stim_Noise && this.activeLogic.TestSetup.StimulusType != StimulusType.Cont_Stim_Noise)
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = false;
				}
				else
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = true;
				}
			}
			if (this.activeLogic != null)
			{
				// HasData is checked for the current ear side only, so data that exists only for
				// the other ear still leads to the protocol information branch.
				if (!this.activeLogic.TestDataSet.HasData(this.mainLogic.CurrentEarSide))
				{
					List<string> labels = new List<string>();
					List<string> values = new List<string>();
					this.activeLogic.GetTestInformation(HITPrintTable.All, labels, values);
					this.ShowCurveInformation(labels, values);
				}
				else
				{
					this.RefreshCurves();
					List<string> curveLabels = new List<string>();
					List<string> curveValues = new List<string>();
					this.activeLogic.TestDataSet.CurrentTest.GetCurveInformation(curveLabels, curveValues);
					this.ShowCurveInformation(curveLabels, curveValues);
				}
			}
		}

		/// <summary>
		/// Reached from the session logic and from OnVisibleChanged and ResetGraph. SetTestLogic
		/// returning false (null logic, another test type, or control hidden) stops everything else
		/// here. Backgrounds are recreated because CreateBackgroundCurves drops the old ones, and
		/// the tolerance limits are redrawn for the new setup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCurrentTestLogicChanged(TestLogic testLogic)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new CurrentTestLogicChangedDelegate(this.OnCurrentTestLogicChanged), new object[]
				{
		testLogic
				});
				return;
			}
			if (!this.SetTestLogic(testLogic))
			{
				return;
			}
			this.RefreshCurves();

			this.CreateBackgroundCurves();
			this.UpdateToleranceLimits(testLogic.TestSetup);

			if (this.responseLogic != null)
			{
				this.responseChart.InputlevelValue = (int)((SettingsData.TestSetupCommon)this.responseLogic.TestSetup).InputLevel[0];
			}
			if (this.inputOutputLogic != null)
			{
				this.frequencySlider.Value = ((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency;
			}
			if (inputOutputLogic != null)
			{
				if (this.inputOutputLogic.TestSetup.StimulusType != StimulusType.Scan_Stim_Noise && this.activeLogic.TestSetup.StimulusType != StimulusType.Cont_Stim_Noise)
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = false;
				}
				else
				{
					this.frequencySlider.Visible = this.frequencyLabel.Visible = true;
				}

				// A single-frequency level of zero or less counts as not set yet. It is seeded
				// from the setup's stimulus frequency and copied into both sub-logics.
				if (this.inputOutputLogic.SingleFrequencyFrequencyLevel <= 0)
				{
					this.frequencySlider.Value = ((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency;
					this.UpdateFrequencyLabel(this.frequencySlider.Value);
					this.responseLogic.SingleFrequencyFrequencyLevel = (this.inputOutputLogic.SingleFrequencyFrequencyLevel = this.frequencySlider.Value);
				}
			}
		}

		/// <summary>
		/// A change of ear re-tints the backgrounds and rebuilds the curves for the new ear. The
		/// cursor is recreated so it sits above the new curves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnEarSideChanged(EarSide earSide)
		{
			if (!this.Visible)
			{
				return;
			}
			this.UpdateBackgroundColors();
			this.RefreshCurves();
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
		}

		/// <summary>
		/// Sent while a measurement streams data. Only the view whose TestData is the same
		/// reference is redrawn, under a lock on that view, and the search stops at the first
		/// match; data without a view is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnUpdateTestCurve(TestData.TestData testData)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UpdateTestCurveDelegate(this.OnUpdateTestCurve), new object[]
				{
		testData
				});
				return;
			}
			foreach (TestUI testUI in this.testUIs)
			{
				if (testUI.TestData == testData)
				{
					lock (testUI)
					{
						testUI.UpdateCurve();
					}
					break;
				}
			}
		}

		/// <summary>
		/// A new test is added only when it belongs to the active data set. Its view is appended,
		/// and only the chart of the active logic is repainted. A test that already has
		/// measurements becomes highlighted; an empty response test instead moves the response
		/// chart's input level to the test's level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTestCreated(HITTestTypes testType, TestData.TestData testData)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TestCreatedDelegate(this.OnTestCreated), new object[]
				{
		testType,
		testData
				});
				return;
			}
			if (this.activeLogic.TestDataSet.HasData(testData))
			{
				this.testUIs.Add(this.CreateTestUI(testData));
				if (this.activeLogic == this.inputOutputLogic)
				{
					this.inputOutputChart.UpdateUi();
				}
				else
				{
					this.responseChart.UpdateUi();
				}
				if (testData.MeasurementData.Count > 0)
				{
					this.HighlightTestData(this.activeLogic.TestDataSet.CurrentTest);
					return;
				}
				if (this.activeLogic == this.responseLogic)
				{
					this.responseChart.InputlevelValue = testData.InputLevel;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFreezeCurve(TestData.TestData testData)
		{
		}

		/// <summary>
		/// Curves are rebuilt first, then the information lists are filled from either the setup
		/// (no data for this ear) or the current test. Subscribers to OnUpdateCurveList are
		/// notified at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTestDeleted(TestData.TestData testData)
		{
			this.RefreshCurves();
			List<string> labels = new List<string>();
			List<string> values = new List<string>();
			if (this.activeLogic != null && !this.activeLogic.TestDataSet.HasData(this.mainLogic.CurrentEarSide))
			{
				this.activeLogic.GetTestInformation(HITPrintTable.All, labels, values);
			}
			else
			{
				this.activeLogic.TestDataSet.CurrentTest.GetCurveInformation(labels, values);
			}
			if (this.updateCurveList != null)
				this.updateCurveList.Invoke();
		}

		/// <summary>
		/// After a bulk deletion, the panel shows the setup information when nothing is left for
		/// the current ear, and the current test's curve details otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTestsDeleted()
		{
			List<string> labels = new List<string>();
			List<string> values = new List<string>();
			if (this.activeLogic != null && !this.activeLogic.TestDataSet.HasData(this.mainLogic.CurrentEarSide))
			{
				this.activeLogic.GetTestInformation(HITPrintTable.All, labels, values);
			}
			else
			{
				this.activeLogic.TestDataSet.CurrentTest.GetCurveInformation(labels, values);
			}
			this.ShowCurveInformation(labels, values);
			if (this.updateCurveList != null)
				this.updateCurveList.Invoke();
		}

		/// <summary>
		/// Each view gets the limit curves for its final rendering, and then the current test is
		/// re-highlighted so the selection and its details match the finished data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMeasurementEnded(bool ended)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MeasurementEndedDelagate(this.OnMeasurementEnded), new object[]
				{
		ended
				});
				return;
			}
			foreach (TestUI testUI in this.testUIs)
			{
				testUI.UpdateFinallyCurve(this.lowerLimitCurve, this.upperLimitCurve);
			}
			this.HighlightTestData(this.activeLogic.TestDataSet.CurrentTest);
		}

		/// <summary>
		/// Redraws the live single-frequency display on the UI thread. For a bar curve, the counter
		/// lets through only calls at counts 0, 5, 10 and so on: count 0 draws and becomes 1,
		/// counts 1 to 4 just increment, and count 5 draws again. Line curves draw on every call
		/// but still advance the counter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnUpdateSingleFrequencyCurve()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UpdateSingleFrequencyCurve(this.OnUpdateSingleFrequencyCurve), new object[0]);
				return;
			}
			if (this.singleFrequencyCurve == null)
			{
				return;
			}

			if ((this.singleFrequencyCurve.GetType() == typeof(BarCurve)) && (this.singleFrequencyUpdateCount % 5 != 0)) // INFO To get only updates each 5th update.
			{
				this.singleFrequencyUpdateCount++;
				return;
			}
			this.singleFrequencyUpdateCount++;

			this.singleFrequencyCurve.DataChanged();
			if (this.singleFrequencyCurve.GetType() == typeof(BarCurve))
			{
				if (this.responseGainRadioButton.Checked)
				{
					// In gain view the bar height is output minus input level. An output of 95
					// with an input of 65 gives a bar of 30 at the single-frequency level on the X
					// axis.
					double gain = this.responseLogic.SingleFrequencyOutputLevel - this.responseLogic.SingleFrequencyIntputLevel;
					XYPoint item = new XYPoint(this.responseLogic.SingleFrequencyFrequencyLevel, gain);
					((BarCurve)this.singleFrequencyCurve).DataList[0] = item;

					((BarCurve)this.singleFrequencyCurve).CurveTextMarker.Text = this.responseLogic.GetSingleFrequencyCurveText();
					// For the wow-and-flutter type the bar label sits 1 unit above the bar top;
					// for every other type it sits 17 units above.
					if (this.responseLogic.TestSetup.TestType == HITTestTypes.TestWowAndFlutter)
					{
						((BarCurve)this.singleFrequencyCurve).CurveTextMarker.Position = new XYPoint(this.singleFrequencyCurve.DataList[0].X, this.singleFrequencyCurve.DataList[0].Y + 1.0);
					}
					else
					{
						((BarCurve)this.singleFrequencyCurve).CurveTextMarker.Position = new XYPoint(this.singleFrequencyCurve.DataList[0].X, this.singleFrequencyCurve.DataList[0].Y + 17.0);
					}
				}
				else
				{
					((BarCurve)this.singleFrequencyCurve).CurveTextMarker.Text = this.responseLogic.GetSingleFrequencyCurveText();
					if (this.responseLogic.TestSetup.TestType == HITTestTypes.TestWowAndFlutter)
					{
						((BarCurve)this.singleFrequencyCurve).CurveTextMarker.Position = new XYPoint(this.singleFrequencyCurve.DataList[0].X, this.singleFrequencyCurve.DataList[0].Y + 1.0);
					}
					else
					{
						((BarCurve)this.singleFrequencyCurve).CurveTextMarker.Position = new XYPoint(this.singleFrequencyCurve.DataList[0].X, this.singleFrequencyCurve.DataList[0].Y + 17.0);
					}
				}
			}
			else
			{
				if (this.responseGainRadioButton.Checked)
				{
					// Gain points are built index by index as output Y minus input Y at the
					// output's X. This pairs the two lists by position and walks the output list's
					// length.
					List<XYPoint> gainPoints = new List<XYPoint>();
					for (int i = 0; i < this.responseLogic.SingleFrequencyOutput.Count; i++)
					{
						XYPoint item = new XYPoint(this.responseLogic.SingleFrequencyOutput[i].X, this.responseLogic.SingleFrequencyOutput[i].Y - this.responseLogic.SingleFrequencyInput[i].Y);
						gainPoints.Add(item);
					}
					((LineCurve)this.singleFrequencyCurve).DataList = gainPoints;
				}
				((LineCurve)this.singleFrequencyCurve).CurveTextMarker.Text = this.responseLogic.GetSingleFrequencyCurveText();
				// The label goes above the first point whose X exceeds the logic's frequency, at
				// 10 units over the higher of that point and the previous one. With points
				// (900,60) and (1100,70) and a frequency of 1000, the label lands at (1100,80). If
				// no point lies beyond the frequency, the label keeps its old position.
				double markerY = 0.0;
				lock (this.singleFrequencyCurve.DataList)
				{
					foreach (XYPoint point in (List<XYPoint>)this.singleFrequencyCurve.DataList)
					{
						if (point.X > this.responseLogic.Frequency)
						{
							markerY = Math.Max(markerY, point.Y);
							((LineCurve)this.singleFrequencyCurve).CurveTextMarker.Position = new XYPoint(point.X, markerY + 10.0);
							break;
						}
						markerY = point.Y;
					}
				}
			}
			// The input/output bar is placed at the current input level. Its height is the gain in
			// gain view and the output level otherwise: input 60 with output 85 gives (60,25) in
			// gain view or (60,85) otherwise, and the label goes 17 units above either.
			if (this.inputOutputGainRadioButton.Checked)
			{
				XYPoint barPoint = new XYPoint((double)this.responseLogic.SingleFrequencyIntputLevel, (double)(this.responseLogic.SingleFrequencyOutputLevel - this.responseLogic.SingleFrequencyIntputLevel));
				this.singleFrequencyBar.DataList[0] = barPoint;

				this.singleFrequencyBar.CurveTextMarker.AutoMarkerPosition = false;
				this.singleFrequencyBar.CurveTextMarker.Text = this.responseLogic.GetSingleFrequencyCurveText();
				this.singleFrequencyBar.CurveTextMarker.Position = new XYPoint(this.singleFrequencyBar.DataList[0].X, this.singleFrequencyBar.DataList[0].Y + 17.0);

				this.singleFrequencyBar.TextMarkerVisible = true;
				this.singleFrequencyBar.DataChanged();
			}
			else
			{
				XYPoint barPoint = new XYPoint((double)this.responseLogic.SingleFrequencyIntputLevel, (double)this.responseLogic.SingleFrequencyOutputLevel);
				this.singleFrequencyBar.DataList[0] = barPoint;
				
				this.singleFrequencyBar.CurveTextMarker.AutoMarkerPosition = false;
				this.singleFrequencyBar.CurveTextMarker.Text = this.responseLogic.GetSingleFrequencyCurveText();
				
				this.singleFrequencyBar.CurveTextMarker.Position = new XYPoint(this.singleFrequencyBar.DataList[0].X, this.singleFrequencyBar.DataList[0].Y + 17.0);
					
				this.singleFrequencyBar.TextMarkerVisible = true;
				
				this.singleFrequencyBar.DataChanged();
			}
		}

		/// <summary>
		/// On start, the handler subscribes to live updates, resets the throttle counter and adds a
		/// red response curve, a line or a bar depending on lineCurve, around the caller's point
		/// list. It also adds a matching bar on the input/output chart that starts at (0,0). On
		/// stop, it unsubscribes, removes both curves, repaints and clears the two fields, so
		/// OnUpdateSingleFrequencyCurve then returns at its null check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSingleFrequency(bool started, bool lineCurve, List<XYPoint> singleCurveList)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new SingleFrequencyDelegate(this.OnSingleFrequency), new object[]
				{
		started,
		lineCurve,
		singleCurveList
				});
				return;
			}
			if (started)
			{
				this.responseLogic.UpdateSingleFrequencyCurveEvent += new UpdateSingleFrequencyCurve(this.OnUpdateSingleFrequencyCurve);
                this.singleFrequencyUpdateCount = 0;
				if (lineCurve)
				{
					this.singleFrequencyCurve = this.responseChart.NewCurve<LineCurve>();
					((LineCurve)this.singleFrequencyCurve).LineWidth = 3f;
					((LineCurve)this.singleFrequencyCurve).CurveTextMarker.AutoMarkerPosition = false;
					((LineCurve)this.singleFrequencyCurve).TextMarkerVisible = true;
				}
				else
				{
					this.singleFrequencyCurve = this.responseChart.NewCurve<BarCurve>();
					((BarCurve)this.singleFrequencyCurve).BarWidth = 3;
					((BarCurve)this.singleFrequencyCurve).CurveTextMarker.AutoMarkerPosition = false;
					((BarCurve)this.singleFrequencyCurve).TextMarkerVisible = true;
				}
				this.singleFrequencyCurve.DataList = singleCurveList;
				// The coordinate system follows the current test logic's type. Any type other than
				// GenericInputOutput maps to the response system.
				this.singleFrequencyCurve.CoordinateSystem = this.GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);
				this.singleFrequencyCurve.Color = Color.Red;
				this.responseChart.AddCurve(this.singleFrequencyCurve);
				this.singleFrequencyCurve.DataChanged();
				this.singleFrequencyBar = this.inputOutputChart.NewCurve<BarCurve>();
				this.singleFrequencyBar.CoordinateSystem = this.inputOutputCoordinates;
				this.singleFrequencyBar.Color = this.singleFrequencyCurve.Color;
				this.singleFrequencyBar.BarWidth = 3;
				this.inputOutputChart.AddCurve(this.singleFrequencyBar);
				this.singleFrequencyBar.DataList = new XYPoint[1]
				{
		new XYPoint(0.0, 0.0)
				};
				this.singleFrequencyBar.DataChanged();
			}
			else
			{
				this.responseLogic.UpdateSingleFrequencyCurveEvent -= new UpdateSingleFrequencyCurve(this.OnUpdateSingleFrequencyCurve);
				if (this.singleFrequencyCurve != null)
				{
					this.responseChart.RemoveCurve(this.singleFrequencyCurve);
				}
				if (this.singleFrequencyBar != null)
				{
					this.inputOutputChart.RemoveCurve(this.singleFrequencyBar);
				}
				this.responseChart.UpdateUi();
				this.inputOutputChart.UpdateUi();
				this.singleFrequencyCurve = null;
				this.singleFrequencyBar = null;
			}
		}

		/// <summary>
		/// A copy of the dragged label's coordinates is kept until the next marker click stores it
		/// through StoreLabelPosition.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkerMoved(XYPoint position)
		{
			this.movedLabelPosition = new XYPoint(position.X, position.Y);
		}

		/// <summary>
		/// Only line curves can be recoloured. The chosen colour is stored as ARGB on the test
		/// data, and the view is redrawn even when the dialog is cancelled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnChangeCurveColorClick(object sender, EventArgs e)
		{
			if (this.selectedTestUI.TestCurve is LineCurve)
			{
				ColorDialog colorDialog = new ColorDialog();
				DialogResult dialogResult = colorDialog.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					Color color = colorDialog.Color;
					this.selectedTestUI.TestData.CurveColor = color.ToArgb();
				}
				this.selectedTestUI.UpdateCurve();
			}
		}

		/// <summary>
		/// Selects the curve whose label was clicked. With no selection, any matching main label
		/// selects its view. With a selection, the search runs only if the click hit a different
		/// label or the selected label is not marked; then main labels select and highlight the
		/// view, and first additional (gain) labels highlight that extra curve. Both cases also
		/// make the test current in the matching sub-logic. Clicks during a running test are
		/// ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkerMouseClicked(object sender, MouseEventArgs e)
		{
			if (this.testRunningState == TestRunningState.TestRunning)
			{
				return;
			}
			if (this.selectedTestUI == null)
			{
				foreach (TestUI current in this.testUIs)
				{
					if (current.TestCurve.GetType() == typeof(LineCurve) && ((LineCurve)current.TestCurve).CurveTextMarker == sender)
					{
						this.selectedTestUI = current;
						this.HighlightTestUI(this.selectedTestUI);
					}
				}
			}
			else if (this.selectedTestUI.TestCurve is LineCurve && (((LineCurve)this.selectedTestUI.TestCurve).CurveTextMarker != sender || !((LineCurve)this.selectedTestUI.TestCurve).CurveTextMarker.Marked))
			{
				foreach (TestUI current in this.testUIs)
				{
					if (current.TestCurve.GetType() == typeof(LineCurve))
					{
						if (((LineCurve)current.TestCurve).CurveTextMarker == sender)
						{
							this.selectedTestUI = current;
							if (current.TestData.Settings.TestType == HITTestTypes.GenericInputOutput)
							{
								this.inputOutputLogic.TestDataSet.CurrentTest = this.selectedTestUI.TestData;
							}
							else
							{
								this.responseGainLogic.TestDataSet.CurrentTest = this.selectedTestUI.TestData;
							}
							this.HighlightTestUI(this.selectedTestUI);
						}
						else if (current.GetAdditionalCurves().Length > 0 && ((LineCurve)current.GetAdditionalCurves()[0]).CurveTextMarker == sender)
						{
							this.selectedTestUI = current;
							if (current.TestData.Settings.TestType == HITTestTypes.GenericInputOutput)
							{
								this.inputOutputLogic.TestDataSet.CurrentTest = this.selectedTestUI.TestData;
							}
							else
							{
								this.responseGainLogic.TestDataSet.CurrentTest = this.selectedTestUI.TestData;
							}
							this.HighlightAdditionalCurve(this.selectedTestUI.GetAdditionalCurves()[0]);
						}
					}
				}
			}
			// After the selection changes, the cursor is rebuilt so it can use the newly
			// highlighted curve's coordinate system.
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
			if (this.curveLabelsMovable)
			{
				this.StoreLabelPosition(this.movedLabelPosition);
			}
			// A right click opens a menu for the selected curve. Delete and Delete All are left
			// out for read-only data, and Delete All also needs more than one test in the current
			// logic. Colour, the separator-like item, Hide and Comment are always present.
			if (e.Button == MouseButtons.Right && this.selectedTestUI != null)
			{
				bool readOnly = false;
				ContextMenu contextMenu = new ContextMenu();
				if (this.selectedTestUI != null && this.selectedTestUI.TestData != null && this.selectedTestUI.TestData.ReadOnly)
				{
					readOnly = true;
				}
				if (!readOnly)
				{
					MenuItem deleteItem = new MenuItem(HITCommon.Properties.Resource.textDelete);
					deleteItem.Click += new EventHandler(this.OnDeleteClick);
					contextMenu.MenuItems.Add(deleteItem);
				}
				if (!readOnly && this.mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.Tests.Count > 1)
				{
					MenuItem deleteAllItem = new MenuItem(HITCommon.Properties.Resource.textDeleteAll);
					deleteAllItem.Click += new EventHandler(this.OnDeleteAllClick);
					contextMenu.MenuItems.Add(deleteAllItem);
				}
				MenuItem colorItem = new MenuItem(HITCommon.Properties.Resource.textChangeCurveColor);
				colorItem.Click += new EventHandler(this.OnChangeCurveColorClick);
				contextMenu.MenuItems.Add(colorItem);
				MenuItem separatorItem = new MenuItem(FontResources.StringTable.GetText(2454));
				contextMenu.MenuItems.Add(separatorItem);
				MenuItem hideItem = new MenuItem(HITCommon.Properties.Resource.textHide);
				hideItem.Click += new EventHandler(this.OnHideCurveClick);
				contextMenu.MenuItems.Add(hideItem);
				MenuItem commentItem = new MenuItem(HITCommon.Properties.Resource.textCurveComment);
				commentItem.Click += new EventHandler(this.OnCurveCommentClick);
				contextMenu.MenuItems.Add(commentItem);
				// In every branch the Hide item is checked exactly when the selected data's
				// HideCurve flag is set.
				if (this.activeTestType == HITTestTypes.GenericInputOutput || this.activeTestType == HITTestTypes.TestImdResponseLoopHigh)
				{
					if (this.inputOutputGainRadioButton.Checked)
					{
						if (this.selectedTestUI.TestData.HideCurve)
						{
							hideItem.Checked = true;
						}
					}
					else
					{
						if (this.selectedTestUI.TestData.HideCurve)
						{
							hideItem.Checked = true;
						}
					}
				}
				else
				{
					if (this.responseGainRadioButton.Checked)
					{
						if (this.selectedTestUI.TestData.HideCurve)
						{
							hideItem.Checked = true;
						}
					}
					else
					{
						if (this.selectedTestUI.TestData.HideCurve)
						{
							hideItem.Checked = true;
						}
					}
				}
				// The test type is treated as flags: any GenericInputOutput or
				// TestImdResponseLoopHigh bit opens the menu over the input/output chart, and
				// every other type opens it over the response chart.
				if ((this.selectedTestUI.TestData.Settings.TestType & HITTestTypes.GenericInputOutput) > HITTestTypes.UnknownHitType || (this.selectedTestUI.TestData.Settings.TestType & HITTestTypes.TestImdResponseLoopHigh) > HITTestTypes.UnknownHitType)
				{
					contextMenu.Show(this.inputOutputChart, e.Location);
				}
				else
				{
					contextMenu.Show(this.responseChart, e.Location);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCurveCommentClick(object sender, EventArgs e)
		{
			CurveCommentDialog curveCommentDialog = new CurveCommentDialog(this.selectedTestUI.TestData);
			curveCommentDialog.ShowDialog();
		}

		/// <summary>
		/// Every branch toggles HideCurve on the selected data. The view is then redrawn so the
		/// curve disappears or reappears.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHideCurveClick(object sender, EventArgs e)
		{
			if (this.activeTestType == HITTestTypes.GenericInputOutput || this.activeTestType == HITTestTypes.TestImdResponseLoopHigh)
			{
				if (this.inputOutputGainRadioButton.Checked)
				{
					this.selectedTestUI.TestData.HideCurve = !this.selectedTestUI.TestData.HideCurve;
				}
				else
				{
					this.selectedTestUI.TestData.HideCurve = !this.selectedTestUI.TestData.HideCurve;
				}
			}
			else
			{
				if (this.responseGainRadioButton.Checked)
				{
					this.selectedTestUI.TestData.HideCurve = !this.selectedTestUI.TestData.HideCurve;
				}
				else
				{
					this.selectedTestUI.TestData.HideCurve = !this.selectedTestUI.TestData.HideCurve;
				}
			}
			this.selectedTestUI.UpdateCurve();
		}

		/// <summary>
		/// After confirmation, every test of the current logic is deleted through the session
		/// logic, and then both charts are rebuilt and repainted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDeleteAllClick(object sender, EventArgs e)
		{
			if (MessageBox.Show(HITCommon.Properties.ResourceMessageBoxText.textDeleteAllCurves, HITCommon.Properties.ResourceMessageBoxText.textCaptionHIT440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.mainLogic.SessionLogic.DeleteAllTestDataForCurrentLogic();
				this.RefreshCurves();
				this.inputOutputChart.UpdateUi();
				this.responseChart.UpdateUi();
			}
		}

		/// <summary>
		/// After confirmation, the session logic deletes its current test data, which is the test
		/// that the marker click made current.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDeleteClick(object sender, EventArgs e)
		{
			if (MessageBox.Show(HITCommon.Properties.ResourceMessageBoxText.textDeleteCurve, HITCommon.Properties.ResourceMessageBoxText.textCaptionHIT440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.mainLogic.SessionLogic.DeleteCurrentTestData();
				this.RefreshCurves();
			}
		}

		/// <summary>
		/// The tooltip is hidden from the active logic's chart, except while the cursor is shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkerMouseLeave(object sender, EventArgs e)
		{
			if (!this.cursorVisible)
			{
				HITChart chart = null;
				if (this.activeLogic == this.responseLogic)
				{
					chart = this.responseChart;
				}
				else
				{
					chart = this.inputOutputChart;
				}
				this.curveToolTip.Hide(chart);
			}
		}

		/// <summary>
		/// Hovering a main line-curve label shows that test's description for 15 seconds,
		/// positioned by the mouse in this control's client coordinates. The tooltip is suppressed
		/// while the cursor is shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMarkerMouseEnter(object sender, EventArgs e)
		{
			if (this.cursorVisible)
			{
				return;
			}
			TestUI testUI = null;
			foreach (TestUI current in this.testUIs)
			{
				if (current.TestCurve.GetType() == typeof(LineCurve) && ((LineCurve)current.TestCurve).CurveTextMarker == sender)
				{
					string curveDescription = "";
					testUI = current;
					curveDescription = testUI.TestData.CurveDescription;
					Point point = base.PointToClient(Control.MousePosition);
					this.curveToolTip.Show(curveDescription, this.responseChart, point, 15000);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnChartMouseUp(object sender, MouseEventArgs e)
		{
			this.mouseButtonDown = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnChartMouseDown(object sender, MouseEventArgs e)
		{
			this.mouseButtonDown = true;
		}

		/// <summary>
		/// Only a setup whose runtime type is exactly TestSetupCommon is handled; subclasses return
		/// at once. The limit curves are taken off the response chart, or created on first use, and
		/// are refilled and added back only for the two loop-low types with DisplayToleranceLimits
		/// set. Every other case leaves them removed. Each dictionary entry becomes one point, with
		/// the key as frequency and the value as Y.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateToleranceLimits(TestSetup testSetup)
		{
            if (testSetup.GetType() != typeof(TestSetupCommon))
                return;

			if (this.upperLimitCurve != null)
			{
				this.responseChart.RemoveCurve(this.upperLimitCurve);
			}
			else
			{
				this.upperLimitCurve = this.responseChart.NewCurve<LineCurve>();
			}
			if (this.lowerLimitCurve != null)
			{
				this.responseChart.RemoveCurve(this.lowerLimitCurve);
			}
			else
			{
				this.lowerLimitCurve = this.responseChart.NewCurve<LineCurve>();
			}

			switch (testSetup.TestType)
			{
				case HITTestTypes.TestDestortionResponseLoopLow:
				case HITTestTypes.TestImdResponseLoopLow:
					{
                        TestSetupCommon tsc = (TestSetupCommon)testSetup;
                        if (tsc.DisplayToleranceLimits)
                        {
                            this.upperLimitCurve.DataList.Clear();
                            foreach (KeyValuePair<int, double> temp in tsc.UpperLimits)
                            {
                                this.upperLimitCurve.DataList.Add(new XYPoint(temp.Key, temp.Value));
                            }

                            this.lowerLimitCurve.DataList.Clear();
                            foreach (KeyValuePair<int, double> temp in tsc.LowerLimits)
                            {
                                this.lowerLimitCurve.DataList.Add(new XYPoint(temp.Key, temp.Value));
                            }

                            this.upperLimitCurve.CoordinateSystem = this.responseCoordinates;
                            this.lowerLimitCurve.CoordinateSystem = this.responseCoordinates;
                            this.responseChart.AddCurve(this.upperLimitCurve);
                            this.responseChart.AddCurve(this.lowerLimitCurve);
                        }
					}
					break;
			}
		}

		/// <summary>
		/// The lower edge of each filled background lies in DataList at the Y minimum, and the
		/// upper edge lies in DataList2 at the Y maximum, both spanning the full X range. A
		/// response range of 100 to 12000 Hz and 40 to 150 gives (100,40), (12000,40) and
		/// (100,150), (12000,150). Empty lists are filled; otherwise the first two points are
		/// overwritten.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateBackgroundCurves()
		{
			double yMax = 0.0;
			double yMin = 0.0;
			double xMax = 0.0;
			double xMin = 0.0;
			yMax = responseBackground.CoordinateSystem.YAxis.Max;
			yMin = responseBackground.CoordinateSystem.YAxis.Min;
			xMax = responseBackground.CoordinateSystem.XAxis.Max;
			xMin = responseBackground.CoordinateSystem.XAxis.Min;

			if (responseBackground.DataList == null || responseBackground.DataList.Count <= 0)
			{
				responseBackground.DataList.Add(new XYPoint(xMin, yMin));
				responseBackground.DataList.Add(new XYPoint(xMax, yMin));
				responseBackground.DataList2.Add(new XYPoint(xMin, yMax));
				responseBackground.DataList2.Add(new XYPoint(xMax, yMax));
			}
			else
			{
				responseBackground.DataList[0] = new XYPoint(xMin, yMin);
				responseBackground.DataList[1] = new XYPoint(xMax, yMin);
				responseBackground.DataList2[0] = new XYPoint(xMin, yMax);
				responseBackground.DataList2[1] = new XYPoint(xMax, yMax);
			}

			yMax = this.inputOutputBackground.CoordinateSystem.YAxis.Max;
			yMin = this.inputOutputBackground.CoordinateSystem.YAxis.Min;
			xMax = this.inputOutputBackground.CoordinateSystem.XAxis.Max;
			xMin = this.inputOutputBackground.CoordinateSystem.XAxis.Min;

			if (this.inputOutputBackground.DataList == null || this.inputOutputBackground.DataList.Count <= 0)
			{
				this.inputOutputBackground.DataList.Add(new XYPoint(xMin, yMin));
				this.inputOutputBackground.DataList.Add(new XYPoint(xMax, yMin));
				this.inputOutputBackground.DataList2.Add(new XYPoint(xMin, yMax));
				this.inputOutputBackground.DataList2.Add(new XYPoint(xMax, yMax));
			}
			else
			{
				this.inputOutputBackground.DataList[0] = new XYPoint(xMin, yMin);
				this.inputOutputBackground.DataList[1] = new XYPoint(xMax, yMin);
				this.inputOutputBackground.DataList2[0] = new XYPoint(xMin, yMax);
				this.inputOutputBackground.DataList2[1] = new XYPoint(xMax, yMax);
			}
		}

		/// <summary>
		/// Each part is removed from both charts, because depending on the last cursorTestType a
		/// part may live on either one. Nothing happens before the first cursor has been built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveCursor()
		{
			if (this.cursorHorizontalLine == null)
			{
				return;
			}
			this.responseChart.RemoveCurve(this.cursorHorizontalLine);
			this.inputOutputChart.RemoveCurve(this.cursorHorizontalLine);
			this.responseChart.RemoveCurve(this.cursorVerticalLine);
			this.inputOutputChart.RemoveCurve(this.cursorVerticalLine);
			this.responseChart.RemoveMarker(this.cursorTextMarker);
			this.inputOutputChart.RemoveMarker(this.cursorTextMarker);
			this.inputOutputChart.RemoveCurve(this.cursorMirrorLine);
			this.responseChart.RemoveCurve(this.cursorMirrorLine);
		}

		/// <summary>
		/// Always removes and repaints first. Then it builds fresh cursor parts on the chart named
		/// by cursorTestType, with the mirror line on the other chart, and returns early when
		/// hidden or when no chart is targeted. The orders -3.1 to -3.3 keep the parts above the
		/// backgrounds at -5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowCursor(bool visible)
		{
			this.RemoveCursor();
			this.inputOutputChart.UpdateUi();
			this.responseChart.UpdateUi();
			if (!visible)
			{
				return;
			}
			if (this.cursorTestType == HITTestTypes.UnknownHitType)
			{
				return;
			}
			CoordinateSystem coordinateSystem = this.responseBackground.CoordinateSystem;
			if (this.cursorTestType == HITTestTypes.TestDestortionResponseLoopLow)
			{
				this.cursorHorizontalLine = this.responseChart.NewCurve<LineCurve>();
				this.cursorVerticalLine = this.responseChart.NewCurve<LineCurve>();
				this.cursorMirrorLine = this.inputOutputChart.NewCurve<LineCurve>();
				this.cursorTextMarker = this.responseChart.NewTextMarker(false, false, ContentAlignment.BottomLeft);
				coordinateSystem = this.responseBackground.CoordinateSystem;
				this.cursorMirrorLine.CoordinateSystem = this.inputOutputCoordinates;
			}
			else if (this.cursorTestType == HITTestTypes.GenericInputOutput)
			{
				this.cursorHorizontalLine = this.inputOutputChart.NewCurve<LineCurve>();
				this.cursorVerticalLine = this.inputOutputChart.NewCurve<LineCurve>();
				this.cursorMirrorLine = this.responseChart.NewCurve<LineCurve>();
				this.cursorTextMarker = this.inputOutputChart.NewTextMarker(false, false, ContentAlignment.BottomLeft);
				coordinateSystem = this.inputOutputBackground.CoordinateSystem;
				this.cursorMirrorLine.CoordinateSystem = this.responseCoordinates;
			}
			this.cursorTextMarker.TextBoxStyle = TextBoxStyle.FixedToBottom;
			this.cursorTextMarker.FillColor = Color.Orange;
			this.cursorTextMarker.Color = Color.Black;
			this.cursorTextMarker.Position = new XYPoint(0.0, 0.0);
			// When the highlighted curve belongs to the cursor's chart, the cursor adopts that
			// curve's coordinate system. Then FromScreen and the cursor text use the same axes the
			// curve is drawn on, for example the gain axis.
			if (this.selectedTestUI != null && this.selectedTestUI.HighlightedCurve != null && this.selectedTestUI.TestData.Settings.TestType == this.cursorTestType)
			{
				coordinateSystem = this.selectedTestUI.HighlightedCurve.CoordinateSystem;
			}
			this.cursorHorizontalLine.CoordinateSystem = coordinateSystem;
			this.cursorVerticalLine.CoordinateSystem = coordinateSystem;
			this.cursorTextMarker.CoordinateSystem = coordinateSystem;
			this.cursorHorizontalLine.TextMarkerVisible = false;
			this.cursorVerticalLine.TextMarkerVisible = false;
			this.cursorMirrorLine.TextMarkerVisible = false;
			if (this.cursorTestType == HITTestTypes.TestDestortionResponseLoopLow)
			{
				this.responseChart.AddCurve(-3.1, this.cursorHorizontalLine);
				this.responseChart.AddCurve(-3.2, this.cursorVerticalLine);
				this.inputOutputChart.AddCurve(-3.3, this.cursorMirrorLine);
				this.responseChart.AddMarker(this.cursorTextMarker);
				return;
			}
			if (this.cursorTestType == HITTestTypes.GenericInputOutput)
			{
				this.inputOutputChart.AddCurve(-3.1, this.cursorHorizontalLine);
				this.inputOutputChart.AddCurve(-3.2, this.cursorVerticalLine);
				this.responseChart.AddCurve(-3.3, this.cursorMirrorLine);
				this.inputOutputChart.AddMarker(this.cursorTextMarker);
				return;
			}
			// This is reached only when the cursor type is neither of the two chart types.
			throw new InvalidOperationException(FontResources.StringTable.GetText(2460));
		}

		/// <summary>
		/// Clears every highlight first, and a null argument also clears the selection. For the
		/// matching view, the first additional curve is highlighted when that chart's gain button
		/// is checked, the type matches and that curve has data; otherwise the main curve is. The
		/// view becomes the selection and its details are shown, editable only in the actual
		/// session.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HighlightTestData(TestData.TestData testData)
		{
			foreach (TestUI current in this.testUIs)
			{
				current.HighlightCurve = false;
				current.TestCurve.CoordinateSystem.Marked = false;
			}
			if (testData == null)
			{
				foreach (TestUI current in this.testUIs)
				{
					current.HighlightCurve = false;
					current.TestCurve.CoordinateSystem.Marked = false;
				}
				this.selectedTestUI = null;
				return;
			}
			foreach (TestUI current in this.testUIs)
			{
				if (current.TestData == testData)
				{
					if (this.inputOutputGainRadioButton.Checked && testData.Settings.TestType == HITTestTypes.GenericInputOutput && current.GetAdditionalCurves()[0].DataList.Count > 0)
					{
						((InputOutputTestUI)current).HighlightAdditionalCurve(current.GetAdditionalCurves()[0], true);
					}
					else
						if (this.responseGainRadioButton.Checked && testData.Settings.TestType == HITTestTypes.TestDestortionResponseLoopLow && current.GetAdditionalCurves()[0].DataList.Count > 0)
						{
							((ResponseGainCurveView)current).HighlightAdditionalCurve(current.GetAdditionalCurves()[0], true);
						}
						else
						{
							current.HighlightCurve = true;
							current.TestCurve.CoordinateSystem.Marked = true;
						}
					this.selectedTestUI = current;

					List<string> labels = new List<string>();
					List<string> values = new List<string>();

					this.selectedTestUI.TestData.GetCurveInformation(labels, values);
					this.ShowCurveInformation(labels, values);
					if (this.mainLogic.SessionLogic.SelectedSession.IsActualSession)
						this.testInformations.SetInputReadOnly(false);
					else
						this.testInformations.SetInputReadOnly(true);
				}
			}
		}

		/// <summary>
		/// Highlights the main curve of one view after un-highlighting every view and unmarking any
		/// marked additional label. Passing null leaves nothing selected. Each view is cast to
		/// LineCurve through its first additional curve, so every view is expected to have one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HighlightTestUI(TestUI testUI)
		{
			foreach (TestUI current in this.testUIs)
			{
				current.HighlightCurve = false;
				// Any marked additional label is unmarked through the view type that owns it.
				if (((LineCurve)current.GetAdditionalCurves()[0]).CurveTextMarker.Marked)
				{
					if (current is InputOutputTestUI)
						((InputOutputTestUI)current).HighlightAdditionalCurve(current.GetAdditionalCurves()[0], false);
					else if (current is ResponseGainCurveView)
						((ResponseGainCurveView)current).HighlightAdditionalCurve(current.GetAdditionalCurves()[0], false);
				}
				current.TestCurve.CoordinateSystem.Marked = false;
			}
			if (testUI != null)
			{
				testUI.HighlightCurve = true;
				testUI.TestCurve.CoordinateSystem.Marked = true;
				List<string> labels = new List<string>();
				List<string> values = new List<string>();
				testUI.TestData.GetCurveInformation(labels, values);
				this.ShowCurveInformation(labels, values);
				if (this.mainLogic.SessionLogic.SelectedSession.IsActualSession)
					this.testInformations.SetInputReadOnly(false);
				else
					this.testInformations.SetInputReadOnly(true);
			}
			this.selectedTestUI = testUI;
		}

		/// <summary>
		/// Highlights either the selected view's main curve or its additional curve after resetting
		/// all views. For an additional curve, the flag sent to the view is true when its first
		/// additional label is not marked and false when it is, read after the loop above. The
		/// cursor is rebuilt afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HighlightAdditionalCurve(Curve curve)
		{
			foreach (TestUI current in this.testUIs)
			{
				current.HighlightCurve = false;
				if (((LineCurve)current.GetAdditionalCurves()[0]).CurveTextMarker.Marked)
				{
					if (current is InputOutputTestUI)
						((InputOutputTestUI)current).HighlightAdditionalCurve(current.GetAdditionalCurves()[0], false);
					else if (current is ResponseGainCurveView)
						((ResponseGainCurveView)current).HighlightAdditionalCurve(current.GetAdditionalCurves()[0], false);
				}
				current.TestCurve.CoordinateSystem.Marked = false;
			}
			if (curve != null)
			{
				if (curve == this.selectedTestUI.TestCurve)
				{
					this.selectedTestUI.HighlightCurve = true;
					this.selectedTestUI.TestCurve.CoordinateSystem.Marked = true;
				}
				else
				{
					if (this.selectedTestUI.GetType() == typeof(InputOutputTestUI))
					{
						if (((LineCurve)this.selectedTestUI.GetAdditionalCurves()[0]).CurveTextMarker.Marked)
						{
							((InputOutputTestUI)this.selectedTestUI).HighlightAdditionalCurve(curve, false);
						}
						else
						{
							((InputOutputTestUI)this.selectedTestUI).HighlightAdditionalCurve(curve, true);
						}
					}
					if (this.selectedTestUI.GetType() == typeof(ResponseGainCurveView))
					{
						if (((LineCurve)this.selectedTestUI.GetAdditionalCurves()[0]).CurveTextMarker.Marked)
						{
							((ResponseGainCurveView)this.selectedTestUI).HighlightAdditionalCurve(curve, false);
						}
						else
						{
							((ResponseGainCurveView)this.selectedTestUI).HighlightAdditionalCurve(curve, true);
						}
					}
				}
				List<string> labels = new List<string>();
				List<string> values = new List<string>();
				this.selectedTestUI.TestData.GetCurveInformation(labels, values);
				this.ShowCurveInformation(labels, values);
				if (this.mainLogic.SessionLogic.SelectedSession.IsActualSession)
					this.testInformations.SetInputReadOnly(false);
				else
					this.testInformations.SetInputReadOnly(true);
			}
			if (this.cursorVisible)
			{
				this.ShowCursor(true);
			}
		}

		/// <summary>
		/// Only GenericInputOutput maps to the input/output system. Every other type,
		/// TestImdResponseLoopHigh included, falls back to the response system.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CoordinateSystem GetCoordinateSystem(HITTestTypes testType)
		{
			switch (testType)
			{
				case HITTestTypes.TestDestortionResponseLoopLow:
					return this.responseCoordinates;
				case HITTestTypes.GenericInputOutput:
					return this.inputOutputCoordinates;
			}
			return this.responseCoordinates;
		}

		/// <summary>
		/// Removes each view's curves from its chart and detaches this control's four marker
		/// handlers from the view's main line or bar label before emptying the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearTestUIs()
		{
			foreach (TestUI testUI in this.testUIs)
			{
				testUI.RemoveCurve();
				if (testUI.TestCurve.GetType() == typeof(LineCurve))
				{
					((LineCurve)testUI.TestCurve).CurveTextMarker.MouseClicked -= new MarkerMouseClickedDelegate(this.OnMarkerMouseClicked);
					((LineCurve)testUI.TestCurve).CurveTextMarker.MouseEnter -= new MarkerMouseEnter(this.OnMarkerMouseEnter);
					((LineCurve)testUI.TestCurve).CurveTextMarker.MouseLeave -= new MarkerMouseLeave(this.OnMarkerMouseLeave);
					((LineCurve)testUI.TestCurve).CurveTextMarker.MarkerMoved -= new MarkerMovedDelegate(this.OnMarkerMoved);
				}
				if (testUI.TestCurve.GetType() == typeof(BarCurve))
				{
					((BarCurve)testUI.TestCurve).CurveTextMarker.MouseClicked -= new MarkerMouseClickedDelegate(this.OnMarkerMouseClicked);
					((BarCurve)testUI.TestCurve).CurveTextMarker.MouseEnter -= new MarkerMouseEnter(this.OnMarkerMouseEnter);
					((BarCurve)testUI.TestCurve).CurveTextMarker.MouseLeave -= new MarkerMouseLeave(this.OnMarkerMouseLeave);
					((BarCurve)testUI.TestCurve).CurveTextMarker.MarkerMoved -= new MarkerMovedDelegate(this.OnMarkerMoved);
				}
			}
			this.testUIs.Clear();
		}

		/// <summary>
		/// Chooses the view class by test type. The Both button turns on both showGain and
		/// showLevel, so checking responseBothRadioButton gives true and true.
		/// TestImdResponseLoopLow gets a response view without those flags, and unknown types get a
		/// common view on the response chart. Marker handlers are attached to the main label, and
		/// to additional labels only when gain is shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TestUI CreateTestUI(TestData.TestData testData)
		{
			TestUI testUI;
			bool showGain = false;
			bool showLevel = false;
			switch (testData.Settings.TestType)
			{
				case HITTestTypes.TestDestortionResponseLoopLow:
					if (this.responseGainRadioButton.Checked || this.responseBothRadioButton.Checked)
					{
						showGain = true;
					}
					if (this.responseLevelRadioButton.Checked || this.responseBothRadioButton.Checked)
					{
						showLevel = true;
					}
					testUI = new ResponseGainCurveView(testData, this.GetCoordinateSystem(testData.Settings.TestType), this.responseChart, this.responseCoordinates, showLevel, showGain, this.filledCurveManager);
					break;
				case HITTestTypes.TestImdResponseLoopLow:
					testUI = new ResponseGainCurveView(testData, this.GetCoordinateSystem(testData.Settings.TestType), this.responseChart, this.filledCurveManager);
					break;
				case HITTestTypes.GenericInputOutput:
					if (this.inputOutputGainRadioButton.Checked || this.inputOutputBothRadioButton.Checked)
					{
						showGain = true;
					}
					if (this.inputOutputLevelRadioButton.Checked || this.inputOutputBothRadioButton.Checked)
					{
						showLevel = true;
					}
					testUI = new InputOutputTestUI(testData, this.GetCoordinateSystem(testData.Settings.TestType), this.inputOutputChart, this.inputOutputCoordinates, showLevel, showGain);
					break;
				default:
					testUI = new TestUICommon(testData, this.GetCoordinateSystem(testData.Settings.TestType), this.responseChart);
					break;
			}
			testUI.MakeCurveLabelsMovable(this.CurveLabelsMovable);
			if (testUI.TestCurve.GetType() == typeof(LineCurve))
			{
				((LineCurve)testUI.TestCurve).CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate(this.OnMarkerMouseClicked);
				((LineCurve)testUI.TestCurve).CurveTextMarker.MouseEnter += new MarkerMouseEnter(this.OnMarkerMouseEnter);
				((LineCurve)testUI.TestCurve).CurveTextMarker.MouseLeave += new MarkerMouseLeave(this.OnMarkerMouseLeave);
				((LineCurve)testUI.TestCurve).CurveTextMarker.MarkerMoved += new MarkerMovedDelegate(this.OnMarkerMoved);
				if (showGain)
				{
					for (int i = 0; i < testUI.GetAdditionalCurves().Length; i++)
					{
						if (testUI.GetAdditionalCurves()[i].GetType() == typeof(LineCurve))
						{
							((LineCurve)testUI.GetAdditionalCurves()[i]).CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate(this.OnMarkerMouseClicked);
							((LineCurve)testUI.GetAdditionalCurves()[i]).CurveTextMarker.MouseEnter += new MarkerMouseEnter(this.OnMarkerMouseEnter);
							((LineCurve)testUI.GetAdditionalCurves()[i]).CurveTextMarker.MouseLeave += new MarkerMouseLeave(this.OnMarkerMouseLeave);
							((LineCurve)testUI.GetAdditionalCurves()[i]).CurveTextMarker.MarkerMoved += new MarkerMovedDelegate(this.OnMarkerMoved);
						}
					}
				}
			}
			else
			{
				if (testUI.TestCurve.GetType() == typeof(BarCurve))
				{
					((BarCurve)testUI.TestCurve).CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate(this.OnMarkerMouseClicked);
					((BarCurve)testUI.TestCurve).CurveTextMarker.MouseEnter += new MarkerMouseEnter(this.OnMarkerMouseEnter);
					((BarCurve)testUI.TestCurve).CurveTextMarker.MouseLeave += new MarkerMouseLeave(this.OnMarkerMouseLeave);
					((BarCurve)testUI.TestCurve).CurveTextMarker.MarkerMoved += new MarkerMovedDelegate(this.OnMarkerMoved);
				}
			}
			return testUI;
		}

		/// <summary>
		/// Rebuilds every view from the session logic's list of data to show, in that list's order,
		/// and then re-highlights the active logic's current test. A hidden control skips the whole
		/// rebuild.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshCurves()
		{
			if (!this.Visible)
			{
				return;
			}
			this.ClearTestUIs();
			foreach (TestData.TestData current in this.mainLogic.SessionLogic.GetTestDataToShow())
			{
				this.testUIs.Add(this.CreateTestUI(current));
            }
            if (this.activeLogic != null && this.activeLogic.TestDataSet != null)
			{
				this.HighlightTestData(this.activeLogic.TestDataSet.CurrentTest);
			}
			this.inputOutputChart.UpdateUi();
			this.responseChart.UpdateUi();
		}

		/// <summary>
		/// Adds or removes this control's handlers on one sub-logic. The single-frequency event is
		/// always taken from responseLogic, whichever logic is passed, so each register or
		/// unregister call also adds or removes that handler once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RegisterTestLogicEvents(TestLogic testLogic, bool register)
		{
			if (testLogic == null)
			{
				return;
			}
			if (register)
			{
				testLogic.TestCreatedEvent += new TestCreatedDelegate(this.OnTestCreated);
				testLogic.UpdateTestCurveEvent += new UpdateTestCurveDelegate(this.OnUpdateTestCurve);
				testLogic.FreezeCurveEvent += new FreezeCurveDelegate(this.OnFreezeCurve);
				testLogic.TestDeletedEvent += new TestDeletedDelegate(this.OnTestDeleted);
				testLogic.TestsDeletedEvent += new TestsDeletedDelegate(this.OnTestsDeleted);
				testLogic.MeasurementEndedEvent += new MeasurementEndedDelagate(this.OnMeasurementEnded);
				if (this.responseLogic != null)
				{
					this.responseLogic.SingleFrequencyEvent += new SingleFrequencyDelegate(this.OnSingleFrequency);
					return;
				}
			}
			else
			{
				testLogic.TestCreatedEvent -= new TestCreatedDelegate(this.OnTestCreated);
				testLogic.UpdateTestCurveEvent -= new UpdateTestCurveDelegate(this.OnUpdateTestCurve);
				testLogic.FreezeCurveEvent -= new FreezeCurveDelegate(this.OnFreezeCurve);
				testLogic.TestDeletedEvent -= new TestDeletedDelegate(this.OnTestDeleted);
				testLogic.MeasurementEndedEvent -= new MeasurementEndedDelagate(this.OnMeasurementEnded);
				testLogic.TestsDeletedEvent -= new TestsDeletedDelegate(this.OnTestsDeleted);
				if (this.responseLogic != null)
				{
					this.responseLogic.SingleFrequencyEvent -= new SingleFrequencyDelegate(this.OnSingleFrequency);
				}
			}
		}

		/// <summary>
		/// Returns true only for a non-null GenericResponseGainDuallScreen logic while the control
		/// is visible; units are updated first for any non-null logic. A control that already has a
		/// chart choice pushes it into the logic, so the user's chart survives a logic change. The
		/// active sub-logic is chosen by the type's flag bits and its events are registered last,
		/// after the old views are cleared; the caller rebuilds them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SetTestLogic(TestLogic testLogic)
		{
			if (testLogic == null)
			{
				return false;
			}
			this.UpdateUnits(testLogic.TestSetup);
			if (testLogic.TestSetup.TestType != HITTestTypes.GenericResponseGainDuallScreen)
			{
				return false;
			}
			this.responseGainLogic = (ResponseGainInputOutputLogic)testLogic;
			if (this.activeTestType == HITTestTypes.UnknownHitType)
			{
				this.activeTestType = this.responseGainLogic.ActiveTestType;
			}
			else
			{
				if (this.activeTestType != this.responseGainLogic.ActiveTestType)
				{
					this.responseGainLogic.ActiveTestType = this.activeTestType;
				}
			}
			if (this.activeLogic != null)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
			}
			// While hidden the active logic is dropped after unregistering. The next visible call
			// then registers again without doubling handlers.
			if (!this.Visible)
			{
				this.activeLogic = null;
				return false;
			}
			this.inputOutputLogic = this.responseGainLogic.InputOutputLogic;
			this.responseLogic = this.responseGainLogic.ResponseLogic;
			if ((this.responseGainLogic.ActiveTestType & HITTestTypes.GenericInputOutput) > HITTestTypes.UnknownHitType || (this.responseGainLogic.ActiveTestType & HITTestTypes.TestImdResponseLoopHigh) > HITTestTypes.UnknownHitType)
			{
				this.activeLogic = this.inputOutputLogic;
			}
			else
			{
				this.activeLogic = this.responseLogic;
			}
			List<string> labels = new List<string>();
			List<string> values = new List<string>();
			if (this.activeLogic != null && !this.activeLogic.TestDataSet.HasData(this.mainLogic.CurrentEarSide))
			{
				this.activeLogic.GetTestInformation(HITPrintTable.All, labels, values);
			}
			else
			{
				if (this.activeLogic.TestDataSet.CurrentTest != null)
				{
					this.activeLogic.TestDataSet.CurrentTest.GetCurveInformation(labels, values);
				}
				else
				{
					// When the ear has data but no current test is set, the details come from the
					// first data entry for that ear.
					this.activeLogic.TestDataSet.GetTestDataByEarSide(this.mainLogic.CurrentEarSide)[0].GetCurveInformation(labels, values);
				}
			}
			this.ShowCurveInformation(labels, values);
			if (this.inputOutputLogic != null && this.inputOutputLogic.TestSetup != null && this.inputOutputLogic.TestSetup as SettingsData.TestSetupInputOutput != null)
			{
				int stimulusFrequency = ((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency;
				this.frequencySlider.Value = stimulusFrequency;
				this.UpdateFrequencyLabel(stimulusFrequency);
			}
			this.UpdateFrequencyLabel(((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency);
			this.ClearTestUIs();
			this.RegisterTestLogicEvents(this.activeLogic, true);
			return true;
		}

		/// <summary>
		/// This method can run again through ResetGraph and reuses the existing coordinate systems.
		/// The response X axis is logarithmic from 100 to 12000 Hz with hand-placed labels whose
		/// set depends on the advanced-gridline setting. Both Y axes run from 40 to 150 with labels
		/// every 10. The input/output X axis runs from 35 to 100 with labels every 10 from 40.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeAxes()
		{
			this.inputOutputChart.SetDualGridEnabled(mainLogic.GeneralSettings.ShowAdvancedGridlines);
			this.responseChart.SetDualGridEnabled(mainLogic.GeneralSettings.ShowAdvancedGridlines);

			if (this.responseCoordinates == null)
			{
				this.responseCoordinates = this.responseChart.NewCoordinateSystem();
			}
			this.responseCoordinates.LockAxesAspectRatio(100.0, 5000.0);
			if (this.inputOutputCoordinates == null)
			{
				this.inputOutputCoordinates = this.inputOutputChart.NewCoordinateSystem();
			}
			this.inputOutputCoordinates.LockAxesAspectRatio(5000.0, 5000.0);
			Axis xAxis = this.responseCoordinates.XAxis;
			xAxis.Min = 100.0;
			xAxis.Max = 12000.0;
			xAxis.SetUnits(HITCommon.Properties.Resource.textKiloHz, 1.0);
			xAxis.Logarithmic = true;
			xAxis.LabelFormat = FontResources.StringTable.GetText(2568);
			xAxis.OrderIndex = -1;
			xAxis.UnitTextPosition = UnitTextPlacement.LabelForced;
			xAxis.ClearGridLines();
			xAxis.ClearLabels();
			if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				xAxis.AddCustomLabel(200.0, FontResources.StringTable.GetText(2574));
				xAxis.AddCustomLabel(500.0, FontResources.StringTable.GetText(2582));
				xAxis.AddCustomLabel(1000.0, FontResources.StringTable.GetText(2590));
				xAxis.AddCustomLabel(1600.0, FontResources.StringTable.GetText(2596));
				xAxis.AddCustomLabel(2500.0, FontResources.StringTable.GetText(2606));
				xAxis.AddCustomLabel(4000.0, FontResources.StringTable.GetText(2616));
				xAxis.AddCustomLabel(8000.0, FontResources.StringTable.GetText(2622));
				xAxis.AddCustomLabel(10000.0, FontResources.StringTable.GetText(2628));
				xAxis.AddGridLines(2f, LineStyle.Default, new double[]
				{
		100.0,
        1000.0,
        1600.0,
        2500.0,
        10000.0
            });
				xAxis.SetAutoGrid(10, LineStyle.Default);
			}
			else
			{
				xAxis.AddCustomLabel(125.0, FontResources.StringTable.GetText(2636));
				xAxis.AddCustomLabel(250.0, FontResources.StringTable.GetText(2648));
				xAxis.AddCustomLabel(500.0, FontResources.StringTable.GetText(2658));
				xAxis.AddCustomLabel(1000.0, FontResources.StringTable.GetText(2666));
				xAxis.AddCustomLabel(2000.0, FontResources.StringTable.GetText(2672));
				xAxis.AddCustomLabel(4000.0, FontResources.StringTable.GetText(2678));
				xAxis.AddCustomLabel(8000.0, FontResources.StringTable.GetText(2684));
				xAxis.AddCustomLabel(10000.0, FontResources.StringTable.GetText(2690));
				xAxis.AddGridLines(LineStyle.Default, new double[8]
				{
		    125.0,
            250.0,
            500.0,
            1000.0,
            2000.0,
            4000.0,
            8000.0,
            10000.0
                });
			}

			Axis yAxis = this.responseCoordinates.YAxis;
			yAxis.LabelFormat = FontResources.StringTable.GetText(2698);
			yAxis.SetUnits(this.levelUnitText, 1.0);
			yAxis.UnitTextPosition = UnitTextPlacement.LabelForced;
			yAxis.Min = 40.0;
			yAxis.Max = 150.0;
			yAxis.Logarithmic = false;
			yAxis.ClearGridLines();
			yAxis.ClearLabels();
			if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				yAxis.SetAutoGrid(11, LineStyle.Default, 2f);
				yAxis.SetAutoGrid(55, LineStyle.Default, 1f);
			}
			else
			{
				yAxis.SetAutoGrid(11, LineStyle.Default, 1f);
			}
			yAxis.AddMultipleLabels(1, new double[]
	{
        40.0,
        50.0,
        60.0,
        70.0,
        80.0,
        90.0,
        100.0,
        110.0,
        120.0,
        130.0,
        140.0,
        150.0
            });
			Axis inputOutputXAxis = this.inputOutputCoordinates.XAxis;
			inputOutputXAxis.ClearGridLines();
			inputOutputXAxis.ClearLabels();
			inputOutputXAxis.Min = 35.0;
			inputOutputXAxis.Max = 100.0;
			inputOutputXAxis.SetUnits(HITCommon.Properties.Resource.textDB_In, 1.0);
			inputOutputXAxis.Logarithmic = false;
			inputOutputXAxis.LabelFormat = FontResources.StringTable.GetText(2704);
			inputOutputXAxis.OrderIndex = -1;
			inputOutputXAxis.UnitTextPosition = UnitTextPlacement.LabelForced;
			inputOutputXAxis.AddCustomLabel(40.0, FontResources.StringTable.GetText(2710));
			inputOutputXAxis.AddCustomLabel(50.0, FontResources.StringTable.GetText(2718));
			inputOutputXAxis.AddCustomLabel(60.0, FontResources.StringTable.GetText(2726));
			inputOutputXAxis.AddCustomLabel(70.0, FontResources.StringTable.GetText(2734));
			inputOutputXAxis.AddCustomLabel(80.0, FontResources.StringTable.GetText(2742));
			inputOutputXAxis.AddCustomLabel(90.0, FontResources.StringTable.GetText(2750));
			inputOutputXAxis.AddCustomLabel(100.0, FontResources.StringTable.GetText(2758));
			if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				inputOutputXAxis.AddGridLines(2f, LineStyle.Default, new double[]
				{
	            40.0,
                50.0,
                60.0,
                70.0,
                80.0,
                90.0,
                100.0
                });
				// Advanced mode adds thin lines every 2 units between the heavier lines at
				// multiples of 10, from 36 to 68 here and from 72 to 98 in the next group.
				inputOutputXAxis.AddGridLines(1f, LineStyle.Default, new double[14]
				{
	                36.0,
                    38.0,
                    42.0,
                    44.0,
                    46.0,
                    48.0,
                    52.0,
                    54.0,
                    56.0,
                    58.0,
                    62.0,
                    64.0,
                    66.0,
                    68.0
                });
				inputOutputXAxis.AddGridLines(1f, LineStyle.Default, new double[12]
				{
	                72.0,
                    74.0,
                    76.0,
                    78.0,
                    82.0,
                    84.0,
                    86.0,
                    88.0,
                    92.0,
                    94.0,
                    96.0,
                    98.0
                });
			}
			else
			{
				inputOutputXAxis.AddGridLines(LineStyle.Default, new double[7]
				{
	        40.0,
            50.0,
            60.0,
            70.0,
            80.0,
            90.0,
            100.0
                });
			}
			Axis inputOutputYAxis = this.inputOutputCoordinates.YAxis;
			inputOutputYAxis.LabelFormat = FontResources.StringTable.GetText(2768);
			inputOutputYAxis.SetUnits(this.levelUnitText, 1.0);
			inputOutputYAxis.UnitTextPosition = UnitTextPlacement.LabelForced;
			inputOutputYAxis.Min = 40.0;
			inputOutputYAxis.Max = 150.0;
			inputOutputYAxis.Logarithmic = false;
			inputOutputYAxis.ClearGridLines();
			inputOutputYAxis.ClearLabels();
			if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				inputOutputYAxis.SetAutoGrid(11, LineStyle.Default, 2f);
				inputOutputYAxis.SetAutoGrid(55, LineStyle.Default, 1f);
			}
			else
			{
				inputOutputYAxis.SetAutoGrid(11, LineStyle.Default);
			}
			inputOutputYAxis.AddMultipleLabels(1, new double[]
{
            40.0,
            50.0,
            60.0,
            70.0,
            80.0,
            90.0,
            100.0,
            110.0,
            120.0,
            130.0,
            140.0,
            150.0
                });
		}

		/// <summary>
		/// Drops the old backgrounds and builds new ones that cover the default axis ranges, first
		/// tinted red for the left ear, blue for the right and transparent otherwise, at alpha 30.
		/// UpdateBackgroundColors then replaces the tint once the combined logic is known, and
		/// UpdateBackgroundCurves stretches the rectangles to the live axis ranges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateBackgroundCurves()
		{
			if (this.responseBackground != null)
			{
				this.responseChart.RemoveCurve(this.responseBackground);
			}
			if (this.inputOutputBackground != null)
			{
				this.inputOutputChart.RemoveCurve(this.inputOutputBackground);
			}
			this.responseBackground = this.responseChart.NewCurve<FilledCurve>();
			this.responseBackground.CoordinateSystem = this.responseCoordinates;
			this.responseBackground.DataList.Add(new XYPoint(100.0, 40.0));
			this.responseBackground.DataList.Add(new XYPoint(12000.0, 40.0));
			this.responseBackground.DataList2.Add(new XYPoint(100.0, 150.0));
			this.responseBackground.DataList2.Add(new XYPoint(12000.0, 150.0));
			this.inputOutputBackground = this.inputOutputChart.NewCurve<FilledCurve>();
			this.inputOutputBackground.CoordinateSystem = this.inputOutputCoordinates;
			this.inputOutputBackground.DataList.Add(new XYPoint(35.0, 40.0));
			this.inputOutputBackground.DataList.Add(new XYPoint(100.0, 40.0));
			this.inputOutputBackground.DataList2.Add(new XYPoint(35.0, 150.0));
			this.inputOutputBackground.DataList2.Add(new XYPoint(100.0, 150.0));
			Color color;
			switch (mainLogic.CurrentEarSide)
			{
				case EarSide.Left:
					color = Color.Red;
                    break;
				case EarSide.Right:
					color = Color.Blue;
                    break;
				default:
					color = Color.Transparent;
                    break;
			}
			this.responseBackground.Color2 = this.inputOutputBackground.Color2 = Color.Transparent;
			this.responseBackground.Color = (this.inputOutputBackground.Color = Color.FromArgb(30, color));
			this.UpdateBackgroundColors();
			this.UpdateBackgroundCurves();
			this.responseChart.AddCurve(-5.0, this.responseBackground);
			this.inputOutputChart.AddCurve(-5.0, this.inputOutputBackground);
		}

		/// <summary>
		/// Tints the active chart's background with the ear colour at alpha 40, and gives the other
		/// chart Color.Transparent's RGB (white) at alpha 40. It also reassigns activeLogic from
		/// the ActiveTestType bits without touching event registration, so callers that switch
		/// logic register the events themselves. Nothing happens until both backgrounds and the
		/// combined logic exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateBackgroundColors()
		{
			if (this.responseBackground == null || this.inputOutputBackground == null)
			{
				return;
			}
			if (this.responseGainLogic == null)
			{
				return;
			}
			Color earColor;
			switch (mainLogic.CurrentEarSide)
			{
				case EarSide.Left:
					earColor = Color.Red;
					break;
				case EarSide.Right:
					earColor = Color.Blue;
					break;
				default:
					earColor = Color.Transparent;
					break;
			}
			Color inactiveColor = Color.Transparent;
			if ((this.responseGainLogic.ActiveTestType & HITTestTypes.GenericInputOutput) > HITTestTypes.UnknownHitType
				|| (this.responseGainLogic.ActiveTestType & HITTestTypes.TestImdResponseLoopHigh) > HITTestTypes.UnknownHitType)
			{
				this.inputOutputBackground.Color2 = Color.Transparent;
				this.inputOutputBackground.Color = Color.FromArgb(40, earColor);
				this.responseBackground.Color2 = Color.FromArgb(40, inactiveColor);
				this.responseBackground.Color = Color.FromArgb(40, inactiveColor);
				this.activeLogic = this.inputOutputLogic;
			}
			else
			{
				this.responseBackground.Color2 = Color.Transparent;
				this.responseBackground.Color = Color.FromArgb(40, earColor);
				this.inputOutputBackground.Color2 = Color.FromArgb(40, inactiveColor);
				this.inputOutputBackground.Color = Color.FromArgb(40, inactiveColor);
				this.activeLogic = this.responseLogic;
			}
			this.inputOutputBackground.DataChanged();
			this.responseBackground.DataChanged();
		}

		/// <summary>
		/// Steps the current test's smoothing index within 0 to 10; at 10 an increase is ignored.
		/// The response logic is used unless activeTestType is exactly GenericInputOutput. While a
		/// test runs only the index changes; when idle the selected view is also redrawn and its
		/// details refreshed, even if the index was already at a limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeSmoothing(bool increase)
		{
			TestLogic testLogic = this.responseLogic;
			if (this.activeTestType == HITTestTypes.GenericInputOutput)
			{
				testLogic = this.inputOutputLogic;
			}
			if (testLogic == null || testLogic.TestDataSet.CurrentTest == null)
			{
				return;
			}
			if (this.testRunningState == TestRunningState.TestRunning)
			{
				if (increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
				{
					testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex++;
					return;
				}
				if (!increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
				{
					testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex--;
					return;
				}
			}
			else
			{
				if (increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
				{
					testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex++;
				}
				else if (!increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
				{
					testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex--;
				}
				if (this.selectedTestUI != null)
				{
					this.selectedTestUI.UpdateCurve();
					List<string> labels = new List<string>();
					List<string> values = new List<string>();
					this.selectedTestUI.TestData.GetCurveInformation(labels, values);
					this.ShowCurveInformation(labels, values);
				}
			}
		}

		/// <summary>
		/// Reads the combined logic directly, so it needs SetTestLogic to have run.
		/// </summary>
		public HITTestTypes ActiveMeasurement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.responseGainLogic.ActiveTestType;
			}
		}
		/// <summary>
		/// Returns false without scaling while a chart mouse button is held, and otherwise shifts
		/// the response chart's axis scale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool OffsetYaxis(bool increase)
		{
			if (this.mouseButtonDown)
			{
				return false;
			}

			this.responseChart.ShiftAxisScale(increase);
			return true;
		}
		/// <summary>
		/// Splits the width between the two columns from the input/output chart's left plot edge.
		/// For a width of 1000 with the point at X 35 on screen X 63, the margin is 60, chartWidth
		/// is 880 / 1.644, about 535.3, and ratio is 595.3 / 1000. That sets the columns to about
		/// 59.5% and 40.5%.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnControlSizeChanged(object sender, EventArgs e)
		{
			if (!this.Visible || this.inputOutputCoordinates == null || this.responseCoordinates == null)
			{
				return;
			}
			int width = base.Width;
			this.tableLayoutPanel.SuspendLayout();
			Point point = this.inputOutputCoordinates.ToScreen(new XYPoint(35.0, this.inputOutputCoordinates.YAxis.Min));
			int margin = point.X - 3;
			double chartWidth = (width - 2 * margin) / 1.644;
			double ratio = (chartWidth + margin) / width;
			this.tableLayoutPanel.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, (float)ratio * 100f);
			this.tableLayoutPanel.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, (float)(100.0 - ratio * 100.0));
			this.tableLayoutPanel.ResumeLayout();
		}
		/// <summary>
		/// A click anywhere on the input/output chart makes it active. The type comes from the
		/// checked button: level gives GenericInputOutput, gain gives TestImdResponseLoopHigh, and
		/// both gives their OR. Events are re-registered only when the logic actually changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputOutputChartMouseClick(object sender, MouseEventArgs e)
		{
			if (this.inputOutputLevelRadioButton.Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.GenericInputOutput);
			}
			else
			{
				if (this.inputOutputGainRadioButton.Checked)
				{
					this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.TestImdResponseLoopHigh);
				}
				else
				{
					this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.GenericInputOutput | HITTestTypes.TestImdResponseLoopHigh);
				}
			}
			if (this.activeLogic != this.inputOutputLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.inputOutputLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			this.UpdateBackgroundColors();
		}
		/// <summary>
		/// A click on the response chart makes it active. Level maps to
		/// TestDestortionResponseLoopLow, gain to TestImdResponseLoopLow and both to
		/// GenericResponse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResponseChartMouseClick(object sender, MouseEventArgs e)
		{
			if (this.responseLevelRadioButton.Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.TestDestortionResponseLoopLow);
			}
			else
			{
				if (this.responseGainRadioButton.Checked)
				{
					this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.TestImdResponseLoopLow);
				}
				else
				{
					this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.GenericResponse);
				}
			}
			if (this.activeLogic != this.responseLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.responseLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			this.UpdateBackgroundColors();
		}
		/// <summary>
		/// Setting this property immediately removes or rebuilds the cursor on the chart named by
		/// cursorTestType.
		/// </summary>
		public bool CursorVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.cursorVisible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.cursorVisible = value;
				this.ShowCursor(this.cursorVisible);
			}
		}
		/// <summary>
		/// Places the cursor at the mouse position. When a visible, highlighted curve with data
		/// belongs to this chart, the cursor snaps to that curve's Y at the mouse X; otherwise it
		/// follows the mouse freely. Points outside the axis ranges leave the cursor where it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateCursor(Point point)
		{
			// A curve counts as hidden only when its HideCurve flag is set and that chart's level
			// or gain button is checked. With Both checked, the flag is ignored here.
			bool curveHidden = false;
			if (this.selectedTestUI != null && this.selectedTestUI.TestData.MeasurementData.Count > 0 && this.selectedTestUI.TestData.Settings.TestType == this.cursorTestType)
			{
				if (this.selectedTestUI.TestData.Settings.TestType == HITTestTypes.GenericInputOutput || this.selectedTestUI.TestData.Settings.TestType == HITTestTypes.TestImdResponseLoopHigh)
				{
					if (this.inputOutputGainRadioButton.Checked && this.selectedTestUI.TestData.HideCurve)
					{
						curveHidden = true;
					}
					else
					{
						if (this.inputOutputLevelRadioButton.Checked && this.selectedTestUI.TestData.HideCurve)
						{
							curveHidden = true;
						}
					}
				}
				else
				{
					if (this.responseGainRadioButton.Checked && this.selectedTestUI.TestData.HideCurve)
					{
						curveHidden = true;
					}
					else
					{
						if (this.responseLevelRadioButton.Checked && this.selectedTestUI.TestData.HideCurve)
						{
							curveHidden = true;
						}
					}
				}
			}
			if (this.selectedTestUI == null ||
			this.selectedTestUI.HighlightedCurve == null ||
			this.selectedTestUI.TestData.MeasurementData.Count <= 0 ||
			this.selectedTestUI.TestData.Settings.TestType != this.cursorTestType || curveHidden)
			{
				XYPoint cursorPoint = this.cursorHorizontalLine.CoordinateSystem.FromScreen(point);
				if (cursorPoint.X < this.cursorHorizontalLine.CoordinateSystem.XAxis.Min)
				{
					return;
				}
				if (cursorPoint.X > this.cursorHorizontalLine.CoordinateSystem.XAxis.Max)
				{
					return;
				}
				// When the chart reports a reversed Y axis, the Y bounds are compared the other way
				// round. In that mode a point counts as inside when it lies between Max and Min,
				// not between Min and Max.
				if (((HITChart)this.cursorHorizontalLine.Parent).IsYAxisReversed())
				{
					if (cursorPoint.Y > this.cursorHorizontalLine.CoordinateSystem.YAxis.Min)
					{
						return;
					}
					if (cursorPoint.Y < this.cursorHorizontalLine.CoordinateSystem.YAxis.Max)
					{
						return;
					}
				}
				else
				{
					if (cursorPoint.Y < this.cursorHorizontalLine.CoordinateSystem.YAxis.Min)
					{
						return;
					}
					if (cursorPoint.Y > this.cursorHorizontalLine.CoordinateSystem.YAxis.Max)
					{
						return;
					}
				}
				List<XYPoint> verticalPoints = new List<XYPoint>();
				verticalPoints.Add(new XYPoint(cursorPoint.X, this.cursorHorizontalLine.CoordinateSystem.YAxis.Min));
				verticalPoints.Add(new XYPoint(cursorPoint.X, this.cursorHorizontalLine.CoordinateSystem.YAxis.Max));
				this.cursorVerticalLine.DataList = verticalPoints;
				List<XYPoint> horizontalPoints = new List<XYPoint>();
				horizontalPoints.Add(new XYPoint(this.cursorHorizontalLine.CoordinateSystem.XAxis.Min, cursorPoint.Y));
				horizontalPoints.Add(new XYPoint(this.cursorHorizontalLine.CoordinateSystem.XAxis.Max, cursorPoint.Y));
				this.cursorHorizontalLine.DataList = horizontalPoints;
				List<XYPoint> mirrorPoints = new List<XYPoint>();
				mirrorPoints.Add(new XYPoint(this.cursorMirrorLine.CoordinateSystem.XAxis.Min, cursorPoint.Y));
				mirrorPoints.Add(new XYPoint(this.cursorMirrorLine.CoordinateSystem.XAxis.Max, cursorPoint.Y));
				this.cursorMirrorLine.DataList = mirrorPoints;
				this.cursorHorizontalLine.DataChanged();
				this.cursorVerticalLine.DataChanged();
				this.cursorMirrorLine.DataChanged();
				// The text box goes 20 px right of and 20 px above the mouse. It flips to the left
				// when its width would cross the X maximum, and moves below the mouse when its top
				// would rise above the Y maximum. With the mouse at (500,30), a 120x40 box and the
				// plot top at screen Y 20, the box first sits at Y 10; since 10 - 40 < 20, it
				// moves to Y 30 + 40 + 20 = 90.
				XYPoint position = this.cursorHorizontalLine.CoordinateSystem.FromScreen(new Point(point.X + 20, point.Y - 20));
				int textX = point.X + 20;
				int textY = point.Y - 20;
				Size textBoxSize = this.cursorTextMarker.TextBoxSize;
				if (textBoxSize.Width + this.cursorHorizontalLine.CoordinateSystem.ToScreen(position).X > this.cursorHorizontalLine.CoordinateSystem.ToScreen(new XYPoint(this.cursorHorizontalLine.CoordinateSystem.XAxis.Max, 0.0)).X)
				{
					position = this.cursorHorizontalLine.CoordinateSystem.FromScreen(new Point(point.X - 20 - textBoxSize.Width, textY));
				}
				Point screenPosition = this.cursorHorizontalLine.CoordinateSystem.ToScreen(position);
				if (screenPosition.Y - textBoxSize.Height < this.cursorHorizontalLine.CoordinateSystem.ToScreen(new XYPoint(0.0, this.cursorHorizontalLine.CoordinateSystem.YAxis.Max)).Y)
				{
					position = this.cursorHorizontalLine.CoordinateSystem.FromScreen(new Point(textX, point.Y + textBoxSize.Height + 20));
					textY = point.Y + textBoxSize.Height + 20;
					if (textBoxSize.Width + this.cursorHorizontalLine.CoordinateSystem.ToScreen(position).X > this.cursorHorizontalLine.CoordinateSystem.ToScreen(new XYPoint(this.cursorHorizontalLine.CoordinateSystem.XAxis.Max, 0.0)).X)
					{
						position = this.cursorHorizontalLine.CoordinateSystem.FromScreen(new Point(point.X - 20 - textBoxSize.Width, textY));
					}
				}
				this.cursorTextMarker.Position = position;
				this.cursorTextMarker.Text = this.GetCursorText(this.cursorTextMarker.CoordinateSystem, cursorPoint);
				return;
			}
			// In snapped mode the chart looks up the highlighted curve's point at the mouse's
			// screen X. The crosshair and its text then use that point instead of the mouse's Y.
			XYPoint curvePoint = this.cursorHorizontalLine.Parent.GetCurvePosition(this.selectedTestUI.HighlightedCurve, point.X);
			if (this.selectedTestUI.HighlightedCurve != null)
			{
				curvePoint = this.cursorHorizontalLine.Parent.GetCurvePosition(this.selectedTestUI.HighlightedCurve, point.X);
			}
			List<XYPoint> curveVerticalPoints = new List<XYPoint>();
			if (((HITChart)this.cursorHorizontalLine.Parent).IsYAxisReversed())
			{
				if (curvePoint.Y > this.cursorHorizontalLine.CoordinateSystem.YAxis.Min)
				{
					return;
				}
				if (curvePoint.Y < this.cursorHorizontalLine.CoordinateSystem.YAxis.Max)
				{
					return;
				}
			}
			else
			{
				if (curvePoint.Y < this.cursorHorizontalLine.CoordinateSystem.YAxis.Min)
				{
					return;
				}
				if (curvePoint.Y > this.cursorHorizontalLine.CoordinateSystem.YAxis.Max)
				{
					return;
				}
			}
			curveVerticalPoints.Add(new XYPoint(curvePoint.X, this.cursorHorizontalLine.CoordinateSystem.YAxis.Min));
			curveVerticalPoints.Add(new XYPoint(curvePoint.X, this.cursorHorizontalLine.CoordinateSystem.YAxis.Max));
			this.cursorVerticalLine.DataList = curveVerticalPoints;
			List<XYPoint> curveHorizontalPoints = new List<XYPoint>();
			curveHorizontalPoints.Add(new XYPoint(this.cursorHorizontalLine.CoordinateSystem.XAxis.Min, curvePoint.Y));
			curveHorizontalPoints.Add(new XYPoint(this.cursorHorizontalLine.CoordinateSystem.XAxis.Max, curvePoint.Y));
			this.cursorHorizontalLine.DataList = curveHorizontalPoints;
			List<XYPoint> curveMirrorPoints = new List<XYPoint>();
			curveMirrorPoints.Add(new XYPoint(this.cursorMirrorLine.CoordinateSystem.XAxis.Min, curvePoint.Y));
			curveMirrorPoints.Add(new XYPoint(this.cursorMirrorLine.CoordinateSystem.XAxis.Max, curvePoint.Y));
			this.cursorMirrorLine.DataList = curveMirrorPoints;
			this.cursorHorizontalLine.DataChanged();
			this.cursorVerticalLine.DataChanged();
			this.cursorMirrorLine.DataChanged();
			// The label placement repeats the free-cursor rules, but uses the highlighted curve's
			// coordinate system for the screen conversions.
			XYPoint curvePosition =
			this.selectedTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(point.X + 20, point.Y - 20));
			int curveTextX = point.X + 20;
			int curveTextY = point.Y - 20;
			Size curveTextBoxSize = this.cursorTextMarker.TextBoxSize;
			if (curveTextBoxSize.Width + this.selectedTestUI.HighlightedCurve.CoordinateSystem.ToScreen(curvePosition).X > this.selectedTestUI.HighlightedCurve.CoordinateSystem.ToScreen(new XYPoint(this.selectedTestUI.HighlightedCurve.CoordinateSystem.XAxis.Max, 0.0)).X)
			{
				curvePosition = this.selectedTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(point.X - 20 - curveTextBoxSize.Width, curveTextY));
			}
			Point curveScreenPosition = this.selectedTestUI.HighlightedCurve.CoordinateSystem.ToScreen(curvePosition);
			if (curveScreenPosition.Y - curveTextBoxSize.Height < this.selectedTestUI.HighlightedCurve.CoordinateSystem.ToScreen(new XYPoint(0.0, this.selectedTestUI.HighlightedCurve.CoordinateSystem.YAxis.Max)).Y)
			{
				curvePosition = this.selectedTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(curveTextX, point.Y + curveTextBoxSize.Height + 20));
				curveTextY = point.Y + curveTextBoxSize.Height + 20;
				if (curveTextBoxSize.Width + this.selectedTestUI.HighlightedCurve.CoordinateSystem.ToScreen(curvePosition).X > this.selectedTestUI.HighlightedCurve.CoordinateSystem.ToScreen(new XYPoint(this.selectedTestUI.HighlightedCurve.CoordinateSystem.XAxis.Min, 0.0)).X)
				{
					curvePosition = this.selectedTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(point.X - 20 - curveTextBoxSize.Width, curveTextY));
				}
			}
			this.cursorTextMarker.Position = curvePosition;
			this.cursorTextMarker.Text = this.GetCursorText(this.cursorTextMarker.CoordinateSystem, curvePoint);
		}
		/// <summary>
		/// Builds the cursor label from the point truncated to integers, so 1234.7 Hz shows as
		/// 1234. The response system pairs the frequency with a level or, in gain view, a gain, and
		/// the input/output system pairs the input level with output level or gain. Any other
		/// coordinate system returns an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetCursorText(CoordinateSystem coordinateSystem, XYPoint point)
		{
			string result = "";
			int x = (int)point.X;
			int y = (int)point.Y;
			if (coordinateSystem == this.responseCoordinates)
			{
				string text = HITCommon.Properties.Resource.textHz + FontResources.StringTable.GetText(2774) + y.ToString() + FontResources.StringTable.GetText(2782) + this.levelUnitText;
				if (this.responseGainRadioButton.Checked)
				{
					text = HITCommon.Properties.Resource.textHz + FontResources.StringTable.GetText(2788) + y.ToString() + FontResources.StringTable.GetText(2796) + this.gainUnitText;
				}
				result = x.ToString() + FontResources.StringTable.GetText(2802) + text;
			}
			else
			{
				if (coordinateSystem == this.inputOutputCoordinates)
				{
					string text2 = HITCommon.Properties.Resource.textDB_In + FontResources.StringTable.GetText(2808) + y.ToString() + FontResources.StringTable.GetText(2816) + this.levelUnitText;
					if (this.inputOutputGainRadioButton.Checked)
					{
						text2 = HITCommon.Properties.Resource.textDB_In + FontResources.StringTable.GetText(2822) + y.ToString() + FontResources.StringTable.GetText(2830) + this.gainUnitText;
					}
					result = x.ToString() + FontResources.StringTable.GetText(2836) + text2;
				}
			}
			return result;
		}
		/// <summary>
		/// The position is re-read from Cursor.Position rather than taken from the event arguments.
		/// Unchanged positions are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResponseChartMouseMove(object sender, MouseEventArgs e)
		{
			if (!this.cursorVisible)
			{
				return;
			}
			Point point = this.responseChart.PointToClient(Cursor.Position);
			if (point.X != this.lastCursorPoint.X || point.Y != this.lastCursorPoint.Y)
			{
				this.lastCursorPoint = new Point(point.X, point.Y);
				this.UpdateCursor(point);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputOutputChartMouseMove(object sender, MouseEventArgs e)
		{
			if (!this.cursorVisible)
			{
				return;
			}
			Point point = this.inputOutputChart.PointToClient(Cursor.Position);
			if (point.X != this.lastCursorPoint.X || point.Y != this.lastCursorPoint.Y)
			{
				this.lastCursorPoint = new Point(point.X, point.Y);
				this.UpdateCursor(point);
			}
		}
		/// <summary>
		/// Entering a chart retargets the cursor to it and rebuilds the cursor there when it is
		/// shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResponseChartMouseEnter(object sender, EventArgs e)
		{
			this.cursorTestType = HITTestTypes.TestDestortionResponseLoopLow;
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
		}
		/// <summary>
		/// Leaving removes the cursor and clears the target only while the cursor is shown. A
		/// hidden cursor keeps the last chart as its target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResponseChartMouseLeave(object sender, EventArgs e)
		{
			if (this.cursorVisible)
			{
				this.ShowCursor(false);
				this.cursorTestType = HITTestTypes.UnknownHitType;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputOutputChartMouseLeave(object sender, EventArgs e)
		{
			if (this.cursorVisible)
			{
				this.ShowCursor(false);
				this.cursorTestType = HITTestTypes.UnknownHitType;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputOutputChartMouseEnter(object sender, EventArgs e)
		{
			this.cursorTestType = HITTestTypes.GenericInputOutput;
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
		}
		/// <summary>
		/// Removes the cursor on every visibility change. On showing, the cursor target is picked
		/// from the active type's flags, and OnCurrentTestLogicChanged is replayed because handlers
		/// dropped events while the control was hidden. The info panel is then re-parented into the
		/// input/output chart panel, docked right, with the chart re-added after it, and the
		/// dual-screen dialog is shown or hidden to match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.cursorVisible)
			{
				this.ShowCursor(false);
			}
			if (this.Visible && this.responseGainLogic != null)
			{
				this.cursorTestType = ((this.responseGainLogic.ActiveTestType & (HITTestTypes.GenericInputOutput | HITTestTypes.TestImdResponseLoopHigh)) > HITTestTypes.UnknownHitType) ? HITTestTypes.GenericInputOutput : HITTestTypes.TestDestortionResponseLoopLow;
				this.OnCurrentTestLogicChanged(this.responseGainLogic);
			}
			if (this.Visible && this.testInformations != null && this.curveInformationDialog == null)
			{
				this.testInformations.SetTestTypeTolistCurveInformation(HITTestTypes.GenericResponseGainDuallScreen);
				testInformations.CurveUpdatesInterface = this;
			}
			if (this.Visible)
			{
				this.testInformations.Visible = false;
				inputOutputChartPanel.Controls.Clear();
				inputOutputChartPanel.Controls.Add(this.testInformations);
				this.testInformations.Dock = DockStyle.Right;
				this.testInformations.Visible = this.testInformationVisible;
				inputOutputChartPanel.Controls.Add(this.inputOutputChart);
				if (this.curveInformationDialog != null && !this.curveInformationDialog.Visible)
				{
					this.curveInformationDialog.Show(this.Parent);
					return;
				}
			}
			else
			{
				if (this.curveInformationDialog != null)
				{
					this.curveInformationDialog.Hide();
				}
			}
		}
		/// <summary>
		/// Switches the response chart to level view. The print flags on the setup and on the data
		/// set get PrintForLowLoop set and PrintForImdLoop cleared, the Y unit becomes the level
		/// unit, and backgrounds, curves and cursor are rebuilt in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResponseLevelClick(object sender, EventArgs e)
		{
			if ((sender as RadioButton).Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.TestDestortionResponseLoopLow);
			}
			if (this.activeLogic != this.responseLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.responseLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForImdLoop;
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForLowLoop;
			this.responseCoordinates.YAxis.SetUnits(this.levelUnitText, 1.0);
			this.activeLogic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForImdLoop;
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForLowLoop;
			this.UpdateBackgroundColors();
			this.RefreshCurves();
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
			if (updateCurveList != null)
				this.updateCurveList.Invoke();
		}
		/// <summary>
		/// Gain view is the mirror of level view: PrintForImdLoop is set, PrintForLowLoop is
		/// cleared, and the Y axis shows the gain unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResponseGainClick(object sender, EventArgs e)
		{
			if ((sender as RadioButton).Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.TestImdResponseLoopLow);
			}
			if (this.activeLogic != this.responseLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.responseLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdLoop;
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForLowLoop;
			this.responseCoordinates.YAxis.SetUnits(this.gainUnitText, 1.0);
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdLoop;
			this.activeLogic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForLowLoop;
			this.UpdateBackgroundColors();
			this.RefreshCurves();
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
			if (updateCurveList != null)
				this.updateCurveList.Invoke();
		}
		/// <summary>
		/// Both view sets both print flags and leaves the Y-axis unit as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnResponseBothClick(object sender, EventArgs e)
		{
			if ((sender as RadioButton).Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.GenericResponse);
			}
			if (this.activeLogic != this.responseLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.responseLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdLoop;
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForLowLoop;
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdLoop;
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForLowLoop;
			this.UpdateBackgroundColors();
			this.RefreshCurves();
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
		}
		/// <summary>
		/// Switches the input/output chart to level view. PrintForImdNative is set and
		/// PrintForInputOutput cleared on the setup and the data set, and the Y axis shows the
		/// level unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputOutputLevelClick(object sender, EventArgs e)
		{
			if ((sender as RadioButton).Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.GenericInputOutput);
			}
			if (this.activeLogic != this.inputOutputLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.inputOutputLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForInputOutput;
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdNative;
			this.inputOutputCoordinates.YAxis.SetUnits(this.levelUnitText, 1.0);
			this.activeLogic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForInputOutput;
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdNative;
			this.UpdateBackgroundColors();
			this.RefreshCurves();
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
			if (updateCurveList != null)
				this.updateCurveList.Invoke();
		}
		/// <summary>
		/// Input/output gain view sets PrintForInputOutput, clears PrintForImdNative and shows the
		/// gain unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputOutputGainClick(object sender, EventArgs e)
		{
			if ((sender as RadioButton).Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.TestImdResponseLoopHigh);
			}
			if (this.activeLogic != this.inputOutputLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.inputOutputLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForInputOutput;
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForImdNative;
			this.inputOutputCoordinates.YAxis.SetUnits(this.gainUnitText, 1.0);
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForInputOutput;
			this.activeLogic.TestDataSet.CurvePrintState &= ~ResponseGainInputOutputCurveState.PrintForImdNative;
			this.UpdateBackgroundColors();
			this.RefreshCurves();
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
			if (updateCurveList != null)
				this.updateCurveList.Invoke();
		}
		/// <summary>
		/// Input/output Both view sets both print flags and keeps the current Y unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInputOutputBothClick(object sender, EventArgs e)
		{
			if ((sender as RadioButton).Checked)
			{
				this.activeTestType = (this.responseGainLogic.ActiveTestType = HITTestTypes.GenericInputOutput | HITTestTypes.TestImdResponseLoopHigh);
			}
			if (this.activeLogic != this.inputOutputLogic)
			{
				this.RegisterTestLogicEvents(this.activeLogic, false);
				this.activeLogic = this.inputOutputLogic;
				this.RegisterTestLogicEvents(this.activeLogic, true);
			}
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForInputOutput;
			((TestSetupResponseGainInputOutput)this.responseGainLogic.TestSetup).CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdNative;
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForInputOutput;
			this.activeLogic.TestDataSet.CurvePrintState |= ResponseGainInputOutputCurveState.PrintForImdNative;
			this.UpdateBackgroundColors();
			this.RefreshCurves();
			if (this.cursorVisible)
			{
				this.ShowCursor(this.cursorVisible);
			}
		}
		/// <summary>
		/// Snaps slider values. Between 1000 and 10000 exclusive, the value is truncated to
		/// hundreds by integer division, so 1234 becomes 1200 and 9999 becomes 9900. Between 100
		/// and 1000 exclusive, it is rounded to the nearest 50 with ties to even, so 125 gives 100,
		/// 175 gives 200 and 730 gives 750. The values 1000 and 10000, and anything at or below
		/// 100, pass through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int RoundFrequency(int frequency)
		{
			if (frequency > 1000 && frequency < 10000)
			{
				int hundreds = Convert.ToInt32(frequency / 100);
				return hundreds * 100;
			}
			if (frequency > 100 && frequency < 1000)
			{
				double fifties = frequency / 50.0;
				int roundedFifties = (int)Math.Round(fifties, MidpointRounding.ToEven);
				return roundedFifties * 50;
			}
			return frequency;
		}
		/// <summary>
		/// The step is 50 below 1000 and 100 above; at exactly 1000 the previous step is kept. The
		/// rounded value is written back, shown with its unit, and stored as the stimulus frequency
		/// only when the input/output setup's type is GenericInputOutput.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFrequencySliderValueChanged(object sender, EventArgs e)
		{
			if (this.frequencySlider.Value < 1000)
			{
				this.frequencySlider.LargeChange = (this.frequencySlider.SmallChange = 50);
			}
			if (this.frequencySlider.Value > 1000)
			{
				this.frequencySlider.LargeChange = (this.frequencySlider.SmallChange = 100);
			}
			this.frequencySlider.Value = this.RoundFrequency(this.frequencySlider.Value);


			this.frequencyLabel.Text = this.frequencySlider.Value.ToString() + FontResources.StringTable.GetText(2842);
			if (this.inputOutputLogic != null && this.inputOutputLogic.TestSetup.TestType == HITTestTypes.GenericInputOutput)
			{
				((SettingsData.TestSetupInputOutput)this.inputOutputLogic.TestSetup).StimulusFrequency = this.frequencySlider.Value;
			}
		}
		/// <summary>
		/// Re-applies the axis layout and then replays the logic change, which rebuilds
		/// backgrounds, limits and curves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetGraph()
		{
			this.InitializeAxes();
			this.OnCurrentTestLogicChanged(this.responseGainLogic);
		}
		/// <summary>
		/// New views read this flag in CreateTestUI. Marker clicks store dragged label positions
		/// only while it is set.
		/// </summary>
		public bool CurveLabelsMovable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.curveLabelsMovable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.curveLabelsMovable = value;
			}
		}
		/// <summary>
		/// Saves a pending label drag to the test. The main curve writes LabelCoordinates, and the
		/// first additional curve writes LabelGainCoordinates on a response or input/output test.
		/// The write happens only when a move is pending and differs from the stored value, and the
		/// sentinel is restored afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StoreLabelPosition(XYPoint position)
		{
			if (this.selectedTestUI.HighlightedCurve == this.selectedTestUI.TestCurve)
			{
				if (this.movedLabelPosition.X != this.activeLogic.TestDataSet.CurrentTest.LabelCoordinates.X || this.movedLabelPosition.Y != this.activeLogic.TestDataSet.CurrentTest.LabelCoordinates.Y)
				{
					if (this.movedLabelPosition.X > double.MinValue && this.movedLabelPosition.Y > double.MinValue)
					{
						this.activeLogic.TestDataSet.CurrentTest.LabelCoordinates = this.movedLabelPosition;
						this.movedLabelPosition.X = double.MinValue;
						this.movedLabelPosition.Y = double.MinValue;
					}
				}
			}
			else
				if (this.selectedTestUI.GetAdditionalCurves().Length > 0 &&
					(this.activeLogic.TestDataSet.CurrentTest.Settings.TestType == HITTestTypes.TestDestortionResponseLoopLow) &&
					this.selectedTestUI.GetAdditionalCurves()[0] == this.selectedTestUI.HighlightedCurve)
				{
					ResponseCurveTest responseCurveTest = (ResponseCurveTest)this.activeLogic.TestDataSet.CurrentTest;
					if (this.movedLabelPosition.X != responseCurveTest.LabelGainCoordinates.X || this.movedLabelPosition.Y != responseCurveTest.LabelGainCoordinates.Y)
					{
						if (this.movedLabelPosition.X > double.MinValue && this.movedLabelPosition.Y > double.MinValue)
						{
							responseCurveTest.LabelGainCoordinates = this.movedLabelPosition;
							this.movedLabelPosition.X = double.MinValue;
							this.movedLabelPosition.Y = double.MinValue;
						}
					}
				}
				else
					if (this.selectedTestUI.GetAdditionalCurves().Length > 0 &&
						(this.activeLogic.TestDataSet.CurrentTest.Settings.TestType == HITTestTypes.GenericInputOutput) &&
						this.selectedTestUI.GetAdditionalCurves()[0] == this.selectedTestUI.HighlightedCurve)
					{
						InputOutputTest inputOutputTest = (InputOutputTest)this.activeLogic.TestDataSet.CurrentTest;
						if (this.movedLabelPosition.X != inputOutputTest.LabelGainCoordinates.X || this.movedLabelPosition.Y != inputOutputTest.LabelGainCoordinates.Y)
						{
							if (this.movedLabelPosition.X > double.MinValue && this.movedLabelPosition.Y > double.MinValue)
							{
								inputOutputTest.LabelGainCoordinates = this.movedLabelPosition;
								this.movedLabelPosition.X = double.MinValue;
								this.movedLabelPosition.Y = double.MinValue;
							}
						}
					}
		}
		/// <summary>
		/// The wheel changes smoothing only while a chart mouse button is held; a positive delta
		/// increases it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (this.mouseButtonDown)
			{

				if (e.Delta > 0)
				{
					this.ChangeSmoothing(true);
					return;
				}
				this.ChangeSmoothing(false);
			}
		}
		/// <summary>
		/// The label text is built from frequencySlider.Value, so callers set the slider before
		/// calling this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateFrequencyLabel(int frequency)
		{
			this.frequencyLabel.Text = this.frequencySlider.Value.ToString() + FontResources.StringTable.GetText(2852);
		}
		/// <summary>
		/// Key steps apply only when activeTestType is exactly GenericInputOutput and the slider is
		/// not already at the bound in that direction. Left subtracts 50 at or below 1000 and 100
		/// above, while Right adds 50 below 1000 and 100 from 1000 up: from 1000, Left gives 950
		/// and Right gives 1100. The result goes into both sub-logics.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeFrequency(Keys key)
		{
			if (this.activeTestType != HITTestTypes.GenericInputOutput)
			{
				return;
			}
			if (key == Keys.Left && this.frequencySlider.Value != this.frequencySlider.Minimum)
			{
				if (this.frequencySlider.Value <= 1000)
				{
					this.frequencySlider.Value -= 50;
				}
				else
				{
					if (this.frequencySlider.Value > 1000)
					{
						this.frequencySlider.Value -= 100;
					}
				}
			}
			else
			{
				if (key == Keys.Right && this.frequencySlider.Value != this.frequencySlider.Maximum)
				{
					if (this.frequencySlider.Value < 1000)
					{
						this.frequencySlider.Value += 50;
					}
					else
					{
						if (this.frequencySlider.Value >= 1000)
						{
							this.frequencySlider.Value += 100;
						}
					}
				}
			}
			if (this.frequencySlider.Value < 1000)
			{
				this.frequencySlider.LargeChange = (this.frequencySlider.SmallChange = 50);
			}
			if (this.frequencySlider.Value > 1000)
			{
				this.frequencySlider.LargeChange = (this.frequencySlider.SmallChange = 100);
			}
			this.frequencyLabel.Text = this.frequencySlider.Value.ToString() + FontResources.StringTable.GetText(2862);
			this.responseLogic.SingleFrequencyFrequencyLevel = (this.inputOutputLogic.SingleFrequencyFrequencyLevel = this.frequencySlider.Value);
		}
		/// <summary>
		/// The panel first fills its parent, and OnVisibleChanged later docks it right. Comments
		/// typed into it arrive in OnCurveCommentChanged.
		/// </summary>
		public TestInformations TestInformationControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.testInformations = value;
				if (value != null)
				{
					this.testInformations.Dock = DockStyle.Fill;
					this.testInformations.TextSubmitted += new delEditFinished(this.OnCurveCommentChanged);
				}
			}
		}

		/// <summary>
		/// A comment is stored only when the current test belongs to the ear that is currently
		/// selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCurveCommentChanged(string comment)
		{
			if (this.Visible && this.activeLogic.TestDataSet.CurrentTest != null && this.activeLogic.TestDataSet.CurrentTest.EarSide == this.mainLogic.CurrentEarSide)
			{
				this.activeLogic.TestDataSet.CurrentTest.CurveComment = comment;
			}
		}
		/// <summary>
		/// The value is remembered so that OnVisibleChanged can restore the panel's visibility
		/// after re-parenting it.
		/// </summary>
		public bool TestInformationVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				testInformations.Visible = testInformationVisible = value;
				testInformations.Dock = DockStyle.Right;
			}
		}
		/// <summary>
		/// The curve comment shown comes from the active logic's current test, or is empty without
		/// one. With no active logic the panel is left untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowCurveInformation(List<string> Labels, List<string> Values)
		{
			string curveComment = "";
			if (this.activeLogic == null)
			{
				return;
			}
			if (this.activeLogic.TestDataSet.CurrentTest != null)
			{
				curveComment = this.activeLogic.TestDataSet.CurrentTest.CurveComment;
			}
			testInformations.PopulateDetails(Labels, Values, curveComment);
			testInformations.Update();
		}
		/// <summary>
		/// Shows the dual-screen dialog only when this control is also visible. Hides it when the
		/// module is deactivated.
		/// </summary>
		public bool ModuleVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value)
				{
					if (curveInformationDialog != null && !curveInformationDialog.Visible && this.Visible)
					{
						this.curveInformationDialog.Show(this.Parent);
						return;
					}
				}
				else
				{
					if (curveInformationDialog != null && curveInformationDialog.Visible)
					{
						this.curveInformationDialog.Hide();
					}
				}
			}
		}
		/// <summary>
		/// Steps the current test logic's temporary input level and mirrors the result onto the
		/// response chart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetInputlevel(bool increase)
		{
			this.mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(increase);
			this.InputLevel = this.mainLogic.SessionLogic.CurrentTestLogic.TemporaryInputLevel;
		}
		public int InputLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.responseChart.InputlevelValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.responseChart.InputlevelValue = value;
			}
		}
		/// <summary>
		/// Couplers of type N_PA and N_PA_Adapter use their own level and gain texts, and all
		/// others use SPL and plain gain. The axes are updated at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateUnits(TestSetup testSetup)
		{
			if (testSetup == null)
			{
				return;
			}
			if (testSetup.Coupler == CouplerType.N_PA || testSetup.Coupler == CouplerType.N_PA_Adapter)
			{
				this.levelUnitText = HITCommon.Properties.Resource.textDByN;
				this.gainUnitText = HITCommon.Properties.Resource.textDBGain_N_PA;
			}
			else
			{
				this.levelUnitText = HITCommon.Properties.Resource.textDBSPL;
				this.gainUnitText = HITCommon.Properties.Resource.textDbGain;
			}
			this.UpdateAxisUnits();
		}
		/// <summary>
		/// Each chart's Y unit follows its level or gain button. With Both checked, that chart's
		/// unit is left as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateAxisUnits()
		{
			if (this.responseGainRadioButton.Checked)
			{
				this.responseCoordinates.YAxis.SetUnits(this.gainUnitText, 1.0);
			}
			else
			{
				if (this.responseLevelRadioButton.Checked)
				{
					this.responseCoordinates.YAxis.SetUnits(this.levelUnitText, 1.0);
				}
			}
			if (this.inputOutputLevelRadioButton.Checked)
			{
				this.inputOutputCoordinates.YAxis.SetUnits(this.levelUnitText, 1.0);
				return;
			}
			if (this.inputOutputGainRadioButton.Checked)
			{
				this.inputOutputCoordinates.YAxis.SetUnits(this.gainUnitText, 1.0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCurves()
		{
			this.RefreshCurves();
		}

		/// <summary>
		/// When the data is already selected it is simply redrawn. Otherwise SetCurrentTestData
		/// selects it first, and whatever that leaves selected is redrawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCurve(TestData.TestData testdata)
		{
			if (testdata == null)
			{
				return;
			}
			if (this.selectedTestUI != null)
			{
				if (this.selectedTestUI.TestData == (testdata))
				{
					this.selectedTestUI.UpdateCurve();
					return;
				}
			}
			this.SetCurrentTestData(testdata);
			if (this.selectedTestUI != null)
			{
				this.selectedTestUI.UpdateCurve();
			}
		}

		/// <summary>
		/// Makes the given data current and highlights it, switching the active chart when the data
		/// belongs to the other one. Input/output data switches unless activeTestType is already
		/// exactly GenericInputOutput, and response data switches only for
		/// TestDestortionResponseLoopLow. The current test is then set on the combined logic's data
		/// set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCurrentTestData(TestData.TestData testcurve)
		{
			if (!this.Visible)
			{
				return;
			}
			if (testcurve == null)
			{
				return;
			}
			if (testcurve.Settings.TestType == HITTestTypes.GenericInputOutput || testcurve.Settings.TestType == HITTestTypes.TestImdResponseLoopHigh)
			{
				if (this.activeTestType != HITTestTypes.GenericInputOutput)
				{
					this.activeTestType = testcurve.Settings.TestType;
					this.responseGainLogic.ActiveTestType = this.activeTestType;
					this.RegisterTestLogicEvents(this.activeLogic, false);
					this.activeLogic = this.inputOutputLogic;
					this.RegisterTestLogicEvents(this.activeLogic, true);
					this.UpdateBackgroundColors();
					this.RefreshCurves();
					if (this.cursorVisible)
					{
						this.ShowCursor(this.cursorVisible);
					}
				}
			}
			else
				if (testcurve.Settings.TestType == HITTestTypes.TestDestortionResponseLoopLow)
				{
					if (this.activeTestType != HITTestTypes.TestDestortionResponseLoopLow)
					{
						this.activeTestType = testcurve.Settings.TestType;
						this.responseGainLogic.ActiveTestType = this.activeTestType;
						this.RegisterTestLogicEvents(this.activeLogic, false);
						this.activeLogic = this.responseLogic;
						this.RegisterTestLogicEvents(this.activeLogic, true);
						this.UpdateBackgroundColors();
						this.RefreshCurves();
						if (this.cursorVisible)
						{
							this.ShowCursor(this.cursorVisible);
						}
					}
				}
			this.responseGainLogic.TestDataSet.CurrentTest = testcurve;
			this.HighlightTestData(testcurve);
		}

		/// <summary>
		/// Lock-free add and remove for the event. Each pass combines or removes against a snapshot
		/// and publishes with CompareExchange; if another thread changed the field in between, the
		/// exchange returns the newer value and the loop retries with it.
		/// </summary>
		public event UpdateCurveListDelegate OnUpdateCurveList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				UpdateCurveListDelegate updateCurveListDelegate = this.updateCurveList;
				UpdateCurveListDelegate original;
				do
				{
					original = updateCurveListDelegate;
					UpdateCurveListDelegate desired = (UpdateCurveListDelegate)Delegate.Combine(original, value);
					updateCurveListDelegate = Interlocked.CompareExchange<UpdateCurveListDelegate>(ref this.updateCurveList, desired, original);
				}
				while (updateCurveListDelegate != original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				UpdateCurveListDelegate updateCurveListDelegate = this.updateCurveList;
				UpdateCurveListDelegate original;
				do
				{
					original = updateCurveListDelegate;
					UpdateCurveListDelegate desired = (UpdateCurveListDelegate)Delegate.Remove(original, value);
					updateCurveListDelegate = Interlocked.CompareExchange<UpdateCurveListDelegate>(ref this.updateCurveList, desired, original);
				}
				while (updateCurveListDelegate != original);
			}
		}
		#endregion
		#region non public sub
		/// <summary>
		/// Disposes the designer component container before the base control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a two-by-two grid: the response chart and its options on the left, and the
		/// input/output chart and its options with the frequency slider on the right. The slider
		/// runs from 100 to 10000 in steps of 50 and starts at 100, and both level buttons start
		/// checked. Only the response chart shows the input-level scroll bar and up/down buttons.
		/// Mouse events of both charts and the control's SizeChanged are wired to the handlers
		/// above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ResponseGainInputOutput));
			this.tableLayoutPanel = new TableLayoutPanel();
			this.inputOutputOptionsPanel = new Panel();
			this.frequencyLabel = new Label();
			this.frequencySlider = new Slider();
			this.inputOutputBothRadioButton = new RadioButton();
			this.inputOutputGainRadioButton = new RadioButton();
			this.inputOutputLevelRadioButton = new RadioButton();
			this.inputOutputChartPanel = new Panel();
			this.inputOutputChart = new HITChart(null);
			this.responseChartPanel = new Panel();
			this.responseChart = new HITChart(null);
			this.responseOptionsPanel = new Panel();
			this.responseBothRadioButton = new RadioButton();
			this.responseGainRadioButton = new RadioButton();
			this.responseLevelRadioButton = new RadioButton();
			this.curveToolTip = new ToolTip();
			this.tableLayoutPanel.SuspendLayout();
			this.inputOutputOptionsPanel.SuspendLayout();
			this.inputOutputChartPanel.SuspendLayout();
			this.responseChartPanel.SuspendLayout();
			this.responseOptionsPanel.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.tableLayoutPanel, FontResources.StringTable.GetText(2872));
			this.tableLayoutPanel.Controls.Add(this.inputOutputOptionsPanel, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.inputOutputChartPanel, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.responseChartPanel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.responseOptionsPanel, 0, 1);
			this.tableLayoutPanel.Name = FontResources.StringTable.GetText(2910);
			this.inputOutputOptionsPanel.BackColor = Color.White;
			this.inputOutputOptionsPanel.Controls.Add(this.frequencyLabel);
			this.inputOutputOptionsPanel.Controls.Add(this.frequencySlider);
			this.inputOutputOptionsPanel.Controls.Add(this.inputOutputBothRadioButton);
			this.inputOutputOptionsPanel.Controls.Add(this.inputOutputGainRadioButton);
			this.inputOutputOptionsPanel.Controls.Add(this.inputOutputLevelRadioButton);
			componentResourceManager.ApplyResources(this.inputOutputOptionsPanel, FontResources.StringTable.GetText(2948));
			this.inputOutputOptionsPanel.DropShadow = true;
			this.inputOutputOptionsPanel.Name = FontResources.StringTable.GetText(2978);
			this.inputOutputOptionsPanel.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomRight | Corners.BottomLeft;
			componentResourceManager.ApplyResources(this.frequencyLabel, FontResources.StringTable.GetText(3008));
			this.frequencyLabel.ForeColor = Color.Black;
			this.frequencyLabel.Name = FontResources.StringTable.GetText(3040);
			this.frequencyLabel.PaintType = Label.PaintTypes.Gdi;
			this.frequencyLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
			componentResourceManager.ApplyResources(this.frequencySlider, FontResources.StringTable.GetText(3072));
			this.frequencySlider.BackColor = Color.Transparent;
			this.frequencySlider.ForeColor = Color.White;
			this.frequencySlider.LargeChange = 50;
			this.frequencySlider.Maximum = 10000;
			this.frequencySlider.Minimum = 100;
			this.frequencySlider.Name = FontResources.StringTable.GetText(3128);
			this.frequencySlider.PaintType = Slider.PaintTypes.Gdi;
			this.frequencySlider.SmallChange = 50;
			this.frequencySlider.TabStop = true;
			this.frequencySlider.Value = 100;
			this.frequencySlider.ValueChanged += new EventHandler(this.OnFrequencySliderValueChanged);
			componentResourceManager.ApplyResources(this.inputOutputBothRadioButton, FontResources.StringTable.GetText(3184));
			this.inputOutputBothRadioButton.ForeColor = Color.Black;
			this.inputOutputBothRadioButton.Name = FontResources.StringTable.GetText(3240);
			this.inputOutputBothRadioButton.PaintType = RadioButton.PaintTypes.Gdi;
			this.inputOutputBothRadioButton.TabStop = true;
			this.inputOutputBothRadioButton.UseVisualStyleBackColor = true;
			this.inputOutputBothRadioButton.Click += new EventHandler(this.OnInputOutputBothClick);
			componentResourceManager.ApplyResources(this.inputOutputGainRadioButton, FontResources.StringTable.GetText(3296));
			this.inputOutputGainRadioButton.ForeColor = Color.Black;
			this.inputOutputGainRadioButton.Name = FontResources.StringTable.GetText(3352);
			this.inputOutputGainRadioButton.PaintType = RadioButton.PaintTypes.Gdi;
			this.inputOutputGainRadioButton.TabStop = true;
			this.inputOutputGainRadioButton.UseVisualStyleBackColor = true;
			this.inputOutputGainRadioButton.Click += new EventHandler(this.OnInputOutputGainClick);
			componentResourceManager.ApplyResources(this.inputOutputLevelRadioButton, FontResources.StringTable.GetText(3408));
			this.inputOutputLevelRadioButton.Checked = true;
			this.inputOutputLevelRadioButton.ForeColor = Color.Black;
			this.inputOutputLevelRadioButton.Name = FontResources.StringTable.GetText(3462);
			this.inputOutputLevelRadioButton.PaintType = RadioButton.PaintTypes.Gdi;
			this.inputOutputLevelRadioButton.TabStop = true;
			this.inputOutputLevelRadioButton.UseVisualStyleBackColor = true;
			this.inputOutputLevelRadioButton.Click += new EventHandler(this.OnInputOutputLevelClick);
			this.inputOutputChartPanel.BackColor = Color.White;
			this.inputOutputChartPanel.Controls.Add(this.inputOutputChart);
			componentResourceManager.ApplyResources(this.inputOutputChartPanel, FontResources.StringTable.GetText(3516));
			this.inputOutputChartPanel.DropShadow = true;
			this.inputOutputChartPanel.Name = FontResources.StringTable.GetText(3548);
			this.inputOutputChartPanel.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomRight | Corners.BottomLeft;
			this.inputOutputChart.BackColor = Color.White;
			this.inputOutputChart.CurvesInFront = false;
			this.inputOutputChart.CustomMargin = new Padding(-1);
			componentResourceManager.ApplyResources(this.inputOutputChart, FontResources.StringTable.GetText(3580));
			this.inputOutputChart.Earside = EarSide.Left;
			this.inputOutputChart.ForceGdiDrawing = true;
			this.inputOutputChart.InputlevelValue = 70;
			this.inputOutputChart.LockedAxis = null;
			this.inputOutputChart.LockMarkerToMouse = null;
			this.inputOutputChart.Name = FontResources.StringTable.GetText(3616);
			this.inputOutputChart.ScrollBarInputLevelEnabled = true;
			this.inputOutputChart.ScrollBarInputLevelVisible = false;
			this.inputOutputChart.ShowCoordinateSystems = true;
			this.inputOutputChart.ShowGridLines = true;
			this.inputOutputChart.TitleText = FontResources.StringTable.GetText(3652);
			this.inputOutputChart.TitleTextColor = Color.Black;
			this.inputOutputChart.TitleTextFont = new Font(FontResources.StringTable.GetText(3680), 14f);
			this.inputOutputChart.UpDownButtonVisible = false;
			this.inputOutputChart.MouseClick += new MouseEventHandler(this.OnInputOutputChartMouseClick);
			this.inputOutputChart.MouseDown += new MouseEventHandler(this.OnChartMouseDown);
			this.inputOutputChart.MouseEnter += new EventHandler(this.OnInputOutputChartMouseEnter);
			this.inputOutputChart.MouseLeave += new EventHandler(this.OnInputOutputChartMouseLeave);
			this.inputOutputChart.MouseMove += new MouseEventHandler(this.OnInputOutputChartMouseMove);
			this.inputOutputChart.MouseUp += new MouseEventHandler(this.OnChartMouseUp);
			this.responseChartPanel.BackColor = Color.White;
			this.responseChartPanel.Controls.Add(this.responseChart);
			componentResourceManager.ApplyResources(this.responseChartPanel, FontResources.StringTable.GetText(3724));
			this.responseChartPanel.DropShadow = true;
			this.responseChartPanel.Name = FontResources.StringTable.GetText(3758);
			this.responseChartPanel.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomRight | Corners.BottomLeft;
			this.responseChart.BackColor = Color.White;
			this.responseChart.CurvesInFront = false;
			this.responseChart.CustomMargin = new Padding(-1);
			componentResourceManager.ApplyResources(this.responseChart, FontResources.StringTable.GetText(3792));
			this.responseChart.Earside = EarSide.Left;
			this.responseChart.ForceGdiDrawing = true;
			this.responseChart.InputlevelValue = 70;
			this.responseChart.LockedAxis = null;
			this.responseChart.LockMarkerToMouse = null;
			this.responseChart.Name = FontResources.StringTable.GetText(3830);
			this.responseChart.ScrollBarInputLevelEnabled = true;
			this.responseChart.ScrollBarInputLevelVisible = true;
			this.responseChart.ShowCoordinateSystems = true;
			this.responseChart.ShowGridLines = true;
			this.responseChart.TitleText = FontResources.StringTable.GetText(3868);
			this.responseChart.TitleTextColor = Color.Black;
			this.responseChart.TitleTextFont = new Font(FontResources.StringTable.GetText(3898), 14f);
			this.responseChart.UpDownButtonVisible = true;
			this.responseChart.MouseClick += new MouseEventHandler(this.OnResponseChartMouseClick);
			this.responseChart.MouseDown += new MouseEventHandler(this.OnChartMouseDown);
			this.responseChart.MouseEnter += new EventHandler(this.OnResponseChartMouseEnter);
			this.responseChart.MouseLeave += new EventHandler(this.OnResponseChartMouseLeave);
			this.responseChart.MouseMove += new MouseEventHandler(this.OnResponseChartMouseMove);
			this.responseChart.MouseUp += new MouseEventHandler(this.OnChartMouseUp);
			this.responseOptionsPanel.BackColor = Color.White;
			this.responseOptionsPanel.Controls.Add(this.responseBothRadioButton);
			this.responseOptionsPanel.Controls.Add(this.responseGainRadioButton);
			this.responseOptionsPanel.Controls.Add(this.responseLevelRadioButton);
			componentResourceManager.ApplyResources(this.responseOptionsPanel, FontResources.StringTable.GetText(3942));
			this.responseOptionsPanel.DropShadow = true;
			this.responseOptionsPanel.Name = FontResources.StringTable.GetText(3974);
			this.responseOptionsPanel.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomRight | Corners.BottomLeft;
			componentResourceManager.ApplyResources(this.responseBothRadioButton, FontResources.StringTable.GetText(4006));
			this.responseBothRadioButton.ForeColor = Color.Black;
			this.responseBothRadioButton.Name = FontResources.StringTable.GetText(4064);
			this.responseBothRadioButton.PaintType = RadioButton.PaintTypes.Gdi;
			this.responseBothRadioButton.TabStop = true;
			this.responseBothRadioButton.UseVisualStyleBackColor = true;
			this.responseBothRadioButton.Click += new EventHandler(this.OnResponseBothClick);
			componentResourceManager.ApplyResources(this.responseGainRadioButton, FontResources.StringTable.GetText(4122));
			this.responseGainRadioButton.ForeColor = Color.Black;
			this.responseGainRadioButton.Name = FontResources.StringTable.GetText(4156);
			this.responseGainRadioButton.PaintType = RadioButton.PaintTypes.Gdi;
			this.responseGainRadioButton.TabStop = true;
			this.responseGainRadioButton.UseVisualStyleBackColor = true;
			this.responseGainRadioButton.Click += new EventHandler(this.OnResponseGainClick);
			componentResourceManager.ApplyResources(this.responseLevelRadioButton, FontResources.StringTable.GetText(4190));
			this.responseLevelRadioButton.Checked = true;
			this.responseLevelRadioButton.ForeColor = Color.Black;
			this.responseLevelRadioButton.Name = FontResources.StringTable.GetText(4232);
			this.responseLevelRadioButton.PaintType = RadioButton.PaintTypes.Gdi;
			this.responseLevelRadioButton.TabStop = true;
			this.responseLevelRadioButton.UseVisualStyleBackColor = true;
			this.responseLevelRadioButton.Click += new EventHandler(this.OnResponseLevelClick);
			this.curveToolTip.BackColor = Color.Transparent;
			this.curveToolTip.OwnerDraw = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = FontResources.StringTable.GetText(4274);
			componentResourceManager.ApplyResources(this, FontResources.StringTable.GetText(4324));
			this.SizeChanged += new EventHandler(this.OnControlSizeChanged);
			this.tableLayoutPanel.ResumeLayout(false);
			this.inputOutputOptionsPanel.ResumeLayout(false);
			this.inputOutputOptionsPanel.PerformLayout();
			this.inputOutputChartPanel.ResumeLayout(false);
			this.responseChartPanel.ResumeLayout(false);
			this.responseOptionsPanel.ResumeLayout(false);
			this.responseOptionsPanel.PerformLayout();
			base.ResumeLayout(false);
		}
		#endregion


	}
}
