/*
 * A WinForms control that shows two REM charts side by side and keeps them in step with the
 * session held by the shared MainLogic instance. The constructor builds the layout and wires
 * leftChart's own events: input-level changes, axis stepping and right-click menus. Initialize
 * then subscribes to main-logic events, and those handlers redraw curves, targets and test
 * information. The handlers share the fields testLogic, gainTestLogic, savedInputLevel,
 * runningState and isSelectionAllowed. Most handlers return early while the control is hidden, so
 * state changes made while hidden are not applied until a later event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.FittingPrescription;
using App.Measurement;
using REMCommon;

namespace ZALNERO.REM.TestUI {
	public partial class ContentAreaDualScreen : UserControl, IContentClient, ICurveUpdates {

		#region Instance Variables
		/// <summary>
		/// Taken from the singleton in the constructor; every main-logic subscription in Initialize
		/// goes through it.
		/// </summary>
		MainLogic.MainLogic mainLogic;

        /// <summary>
        /// OnChartAxesChanged does nothing while this is null, and otherwise takes the new Y range
        /// from its coordinate system.
        /// </summary>
        private FilledCurve filledCurve;
        /// <summary>
        /// Compared with a logic's chart group in OnChartAxesChanged, so it must be set whenever
        /// combinedScreenLogics is non-empty there.
        /// </summary>
        private FilledCurve secondFilledCurve;

		TestLogic testLogic;
		/// <summary>
		/// Set in OnCurrentTestLogicChanged whenever the current test is not Audiometry; the curve
		/// info dialog gets it while Audiometry is current.
		/// </summary>
		TestLogic gainTestLogic;
		TestLogic fmTestLogic;

		/// <summary>
		/// When set, it receives the temporary input level in both branches of OnInputLevelChanged.
		/// </summary>
		TestLogic dualTestLogic;

		List<TestUI> testUIs;
		List<TestLogic> combinedScreenLogics;

		private List<LineCurve> lineCurves;

		PointsCurve pointsCurve;
		CoordinateSystem leftCoordinateSystem;
		CoordinateSystem primaryCoordinates;
		LineCurve lineCurve;

        private Curve curve;
        private BarCurve barCurve;

		ZenveNo.UI.ComboBox comboBox;

		TestUI activeTestUI;
		/// <summary>
		/// Cached by OnTestRunningStateChanged; OnCurrentTestLogicChanged skips the frequency
		/// slider refresh while this is Running.
		/// </summary>
		TestRunningState runningState;
		TestInformations testInformationPanel;

		bool informationVisible;

        private FilledCurve markerFillCurve;
        private FilledCurve levelFillCurve;
        private FilledCurve baseFillCurve;

		PointsCurve pointsCurveOverlay;
		int selectedLevel;
		/// <summary>
		/// When true, axis changes redraw the cursor at lastCursorPosition and test changes call
		/// ShowCursors again.
		/// </summary>
		private bool cursorVisible;
		LineCurve crosshairCurve, guideCurve, referenceCurve;
		TextMarker cursorValueMarker;

		Point lastCursorPosition;

		/// <summary>
		/// currentTestType records every test type that becomes current, while baseTestType keeps
		/// only the last non-Audiometry type.
		/// </summary>
		REMTestType currentTestType;
		REMTestType baseTestType;

        private bool isChartReady;

		protected PointMarker manualTargetcursor;

		private bool isChartHidden;
		private bool curveLabelsMovableEnabled;

		/// <summary>
		/// Set-only; deactivating also hides the curve info dialog once it exists.
		/// </summary>
		public bool IsActivated {
			set {
				isActive = value;
                if ((value == false) && (curveInfoDialog != null))
                {
                    this.curveInfoDialog.Hide();
                }
			}
		}

        /// <summary>
        /// Returns isControlEnabled rather than the enabled state of the underlying control.
        /// </summary>
        public bool Enabled
        {
            get { return isControlEnabled; }
        }
		private bool isControlEnabled;
		private bool isActive;

		XYPoint lastPoint;
		bool isLayoutSuspended;

		CurveInfomationDialog curveInfoDialog;

		/// <summary>
		/// Gates re-enabling rightControlPanel when a test stops running; it is cleared while
		/// Tympanometry is the current test.
		/// </summary>
		private bool isSelectionAllowed;

		bool[] channelFlags;

        readonly FilledCurveExtendedManager extendedCurveManager;

		/// <summary>
		/// This is the inputlevel at the time of entering the FM screen. It is used to return to after we leave FM.
		/// </summary>
		int savedInputLevel;

		UpdateCurveListDelegate updateCurveListHandler;

		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.ToolTip toolTip;
		private ZenveNo.UI.TableLayoutPanel layoutPanel;
		private ZenveNo.UI.Panel rightControlPanel;
		private ZenveNo.UI.RadioButton barRadioButton;
		private ZenveNo.UI.RadioButton modeRadioButton;
		private ZenveNo.UI.Label frequencyLabel;
		private ZenveNo.UI.Slider frequencySlider;
		private ZenveNo.UI.Panel chartHostPanel;
		private REMChart primaryChart;
		private ZenveNo.UI.Panel leftChartPanel;
		private REMChart leftChart;
		private ZenveNo.UI.Panel inputPanel;
		private ZenveNo.UI.RadioButton curveRadioButton;
		private ZenveNo.UI.RadioButton labelRadioButton;
		#endregion

		// Constructor
		public ContentAreaDualScreen() {
			mainLogic = MainLogic.MainLogic.Instance;
            testUIs = new List<TestUI>();
            combinedScreenLogics = new List<TestLogic>();
			lineCurves = new List<LineCurve>();

			comboBox = new ZenveNo.UI.ComboBox();

			runningState = TestRunningState.NotRunning;
			testInformationPanel = new TestInformations();
			isSelectionAllowed = true;

			extendedCurveManager = new FilledCurveExtendedManager();
			BuildLayout();

			if (isChartHidden == false) {
				leftChart.Visible = true;
				leftChart.Dock = DockStyle.Fill;
			} else {
				leftChart.Visible = false;
			}

			ConfigureChartAxes();

			// Both coordinates start at double.MinValue, a value no chart point is expected to
			// have.
			lastPoint.X = double.MinValue;
			lastPoint.Y = double.MinValue;

			// Only leftChart events are wired here; the main-logic events wait for Initialize.
			leftChart.InputLevelChanged += OnInputLevelChanged;
			leftChart.AxisRangeChanged += OnChartAxesChanged;
			leftChart.ChartMouseClickedEvent += OnChartMouseClicked;

			curveInfoDialog = new CurveInfomationDialog(this);
			curveInfoDialog.Location = new Point(10, 410);
		}

        /// <summary>
        /// Shows the menu only for a right click, outside the combined screen, when the current
        /// test is Reflex. The check mark comes from testLogic's setup, and the click handler
        /// toggles that same setting.
        /// </summary>
        private void OnChartMouseClicked(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (mainLogic.SessionLogic.CombinedScreen)
            {
                return;
            }
            if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType != REMTestType.Reflex)
            {
                return;
            }

            // A new menu is built on each click, so the check state always matches the setting at
            // that moment.
            ContextMenu contextMenu = new ContextMenu();
            MenuItem speechMenuItem = new MenuItem(Language.Translate("Show Tymp. speech banana"));
            speechMenuItem.Click += speechMenuItem_Click;
            contextMenu.MenuItems.Add(speechMenuItem);
            if (testLogic.TestSetup.ShowSpeechBanana)
            {
                speechMenuItem.Checked = true;
            }
            contextMenu.Show(this, e.Location);
        }

        private void speechMenuItem_Click(object sender, System.EventArgs e)
        {
            // The flag is toggled first so that UpdateHearingCurves draws with the new value.
            testLogic.TestSetup.ShowSpeechBanana = !testLogic.TestSetup.ShowSpeechBanana;
            UpdateHearingCurves();
        }

        /// <summary>
        /// Subscribes to the events of the main logic that this screen listens to.
        /// </summary>
        public void Initialize()
        {
            mainLogic.EarSideChangedEvent += ApplyEarSideColors;
            mainLogic.SessionManager.SelectedSessionChanged += OnSelectedSessionChanged;
            mainLogic.SessionLogic.CurrentTestLogicEvent += OnCurrentTestLogicChanged;
            mainLogic.SessionLogic.CombinedScreenStateEvent += OnCombinedScreenChanged;
            mainLogic.ProtocolManager.CurrentProtocolChanged += OnProtocolChanged;
            mainLogic.SessionManager.OverlaySessionChanged += OnOverlaySessionChanged;
            mainLogic.SessionLogic.TestRunningStateEvent += OnTestRunningStateChanged;
            mainLogic.SessionLogic.CouplerChangedEvent += OnCouplerChanged;
            mainLogic.SessionLogic.TargetChangedEvent += OnTargetChanged;
        }
		#region Events

		void ApplyFMMode(REMCommon.FMMode fmMode)
		{
			// The level is saved only while the chart is still in Off mode, so switching from one
			// FM mode to another keeps the level from before FM. For example, at 65 going from Off
			// to FM saves 65, and returning to Off later restores 65. This runs even while the
			// control is hidden.
			if (leftChart.FMMode == REMCommon.FMMode.Off)
			{
				savedInputLevel = InputLevel;
			}

			if (!this.Visible)
			{
				return;
			}

			// With FM used and enabled, the measurement uses the FM target level; otherwise it
			// goes back to the saved level.
			if (testLogic.UseFMMode && fmMode.Enabled())
			{
				testLogic.SetTemporaryInputLevel(fmMode.TargetLevel());
			}
			else
			{
				testLogic.SetTemporaryInputLevel(savedInputLevel);
			}

			// The chart mode is set after the temporary level so that the display refresh below
			// sees both.
			leftChart.FMMode = fmMode;

			UpdateInputLevelDisplay();

		}

		private void UpdateInputLevelDisplay()
		{
            // When the response gain logic is in an FM mode, the shown level comes from that mode;
            // otherwise it comes from the level testLogic will measure next. Target curves are
            // redrawn in both cases.
            if (testLogic.UseFMMode && ResponseGainTestLogic != null && ResponseGainTestLogic.FMMode != REMCommon.FMMode.Off)
            {
                leftChart.InputlevelValue = ResponseGainTestLogic.FMMode.InputLevel();
            }
            else 
            {
                leftChart.InputlevelValue = testLogic.CurrentInputLevelToMeasure();
            }
			UpdateTargetCurves();
		}

		private void OnTargetChanged()
		{
			UpdateHearingCurves();
			UpdateTargetCurves();
		}

		/// <summary>
		/// True for Audiometry, Reflex, Immittance, Tympanometry and the test type whose numeric
		/// value is 256; these logics share the chart intensity range.
		/// </summary>
		private bool ShouldApplyIntensityRange(TestLogic logic)
		{
			if (logic.TestType == REMTestType.Audiometry)
			{
				return true;
			}
			if (logic.TestType == REMTestType.Reflex)
			{
				return true;
			}
			if (logic.TestType == REMTestType.Immittance)
			{
				return true;
			}
			if ((int)logic.TestType == 256)
			{
				return true;
			}
			if (logic.TestType == REMTestType.Tympanometry)
			{
				return true;
			}

			return false;
		}

		void OnChartAxesChanged(object sender, bool isMin)
		{
            if (filledCurve == null)
            {
                return;
            }
            // The primary chart steps its Y range in the same direction as the left chart's
            // request before the range is read back.
            primaryChart.StepYAxisRange(isMin);

			double limitUpper = filledCurve.CoordinateSystem.YAxis.Max;
            double limitLower = filledCurve.CoordinateSystem.YAxis.Min;

			int max = 0;
			int min = 0;

			// With a reversed Y axis, min and max are swapped. For example, an axis from -10 to
			// 120 gives min 120 and max -10. If testLogic or its data set is null, both values
			// stay 0, and that 0..0 range is written below.
			if (leftChart.GetReverseYAxis() == true && testLogic != null && testLogic.TestDataSet != null)
			{
				max = (int)limitLower;
				min = (int)limitUpper;
			}
			else if (leftChart.GetReverseYAxis() == false && testLogic != null && testLogic.TestDataSet != null)
			{
				min = (int)limitLower;
				max = (int)limitUpper;
			}

			// Both the data set and the setup of every matching session logic get the range, so
			// stored data and later setups agree.
			foreach (TestLogic logic in mainLogic.SessionLogic.TestLogics)
			{
				if (ShouldApplyIntensityRange(logic))
				{
					logic.TestDataSet.MinimumChartIntensity = min;
					logic.TestDataSet.MaximumChartIntensity = max;
					logic.TestSetup.MinimumChartIntensity = min;
					logic.TestSetup.MaximumChartIntensity = max;
				}
			}

			// Combined-screen logics are updated only when their group's chart matches either
			// filled curve's coordinate system. These use the raw axis limits, swapped the same
			// way.
			foreach (TestLogic groupLogic in combinedScreenLogics)
			{
				if (GetMeasurementGroupForChart(groupLogic.TestGroup()) == filledCurve.CoordinateSystem ||
					GetMeasurementGroupForChart(groupLogic.TestGroup()) == secondFilledCurve.CoordinateSystem)
				{
					if (leftChart.GetReverseYAxis() == true && groupLogic != null && groupLogic.TestDataSet != null)
					{
						groupLogic.TestDataSet.MinimumChartIntensity = (int)limitUpper;
						groupLogic.TestDataSet.MaximumChartIntensity = (int)limitLower;
						groupLogic.TestSetup.MinimumChartIntensity = (int)limitUpper;
						groupLogic.TestSetup.MaximumChartIntensity = (int)limitLower;
					}
					else if (leftChart.GetReverseYAxis() == false && groupLogic != null && groupLogic.TestDataSet != null)
					{
						groupLogic.TestDataSet.MinimumChartIntensity = (int)limitLower;
						groupLogic.TestDataSet.MaximumChartIntensity = (int)limitUpper;
						groupLogic.TestSetup.MinimumChartIntensity = (int)limitLower;
						groupLogic.TestSetup.MaximumChartIntensity = (int)limitUpper;
					}
				}
			}

			// Fill curves depend on the new limits, so they are recomputed before the cursor is
			// redrawn.
			UpdateFillCurves();

			if (cursorVisible)
			{
				UpdateCursorAtPoint(lastCursorPosition);
			}
		}

		void OnInputLevelChanged(object sender, int inputLevel)
		{
			if (!this.Visible)
			{
				return;
			}
			if (mainLogic.SessionLogic.CurrentTestLogic != null)
			{
				// For Reflex with curve display selected, the current logic gets the level tagged
				// as Speech; otherwise the FM logic gets it. The dual logic gets it either way.
				if (mainLogic.SessionLogic.CurrentTestLogic.TestType == REMTestType.Reflex && curveRadioButton.Checked)
				{
					mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(inputLevel, REMTestType.Speech);
					if (dualTestLogic != null)
					{
						dualTestLogic.SetTemporaryInputLevel(inputLevel);
					}
				}
				else
				{
					if (dualTestLogic != null)
					{
						dualTestLogic.SetTemporaryInputLevel(inputLevel);
					}
					if (fmTestLogic != null)
					{
						fmTestLogic.SetTemporaryInputLevel(inputLevel);
					}
				}
				UpdateTargetCurves();
			}
		}

		private void UpdateStimulusControls()
		{
			// The slider is always re-enabled. Its visibility changes only when an Audiometry
			// logic and testLogic both exist, and it is shown only for pure tone, narrow band or
			// ultra narrow band stimuli.
			frequencySlider.Enabled = true;
			TestLogic logic = mainLogic.SessionLogic.FindLogic(REMTestType.Audiometry);
			if (logic != null && testLogic != null)
			{
				if ((testLogic.TestSetup.StimulusType != StimulusType.PureTone) && (testLogic.TestSetup.StimulusType != StimulusType.NarrowBand) && (testLogic.TestSetup.StimulusType != StimulusType.UltraNarrowBand))
				{
					frequencySlider.Visible = frequencyLabel.Visible = false;
				}
				else
				{
					frequencySlider.Visible = frequencyLabel.Visible = true;
				}
			}
		}

		private void OnTestRunningStateChanged(TestRunningState state)
		{
			// Events from another thread are re-posted to the UI thread with BeginInvoke and
			// handled there.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TestRunningStateChangedDelagate(OnTestRunningStateChanged), new object[] { state });
				return;
			}
			// While hidden the new state is not cached, so runningState keeps its old value.
			if (!this.Visible)
			{
				return;
			}
			runningState = state;
			if (state == TestRunningState.Running)
			{
				// Speech-like stimuli limit the input scroll bar to the range of the current vocal
				// effort.
				if (testLogic.TestSetup.StimulusType == StimulusType.Ists || testLogic.TestSetup.StimulusType == StimulusType.SpeechMale || testLogic.TestSetup.StimulusType == StimulusType.SpeechFemale)
				{
					leftChart.ScrollBarInputLevelMinMax(VocalEffortLevel.GetMinIntensity(testLogic.VocalEffort), VocalEffortLevel.GetMaxIntensity(testLogic.VocalEffort));
				}
				// Together these two checks leave the scroll bar enabled only for continuous
				// measurement with a non-continuous recording type.
				if (mainLogic.SessionLogic.ContinuousMeasurement && REMUtility.RecordingType(testLogic.TestSetup.StimulusType) == RecordingType.Continuous)
				{
					leftChart.ScrollBarInputLevelEnabled = false;
				}
				if (!mainLogic.SessionLogic.ContinuousMeasurement)
				{
					leftChart.ScrollBarInputLevelEnabled = false;
				}
				leftChart.SetInteractionEnabled(false);
				testInformationPanel.Enabled = false;
				rightControlPanel.Enabled = inputPanel.Enabled = false;
				return;
			}
			// Once the test is not running, the scroll bar range returns to 40..100 and
			// interaction is re-enabled. The right panel is re-enabled only if selection is
			// allowed.
			leftChart.ScrollBarInputLevelMinMax(40, 100);
			this.Cursor = Cursors.Default;
			leftChart.SetInteractionEnabled(true);
			leftChart.ScrollBarInputLevelEnabled = true;
			testInformationPanel.Enabled = true;
			if (isSelectionAllowed)
			{
				rightControlPanel.Enabled = true;
			}
			inputPanel.Enabled = true;
		}

		private void OnOverlaySessionChanged(SessionData session)
		{
			RebuildTestCharts();
		}

		private void RefreshAfterFitting(bool fittingChanged)
		{
			if (!this.Visible)
			{
				return;
			}
			// A changed fitting recomputes the prescription and the predicted curve before
			// anything is redrawn.
			if (fittingChanged)
			{
				mainLogic.SessionLogic.FittingPrescriptionChanged();
				mainLogic.SessionLogic.UpdatePredictedCurve();
			}
			UpdateHearingCurves();
			leftChart.UpdateUi();
			RebuildTestCharts();
			UpdateTargetCurves();
			leftChart.Focus();
		}

		private void OnCombinedScreenChanged(bool combinedScreen)
		{
			// The combined-screen layout is switched before the charts and targets are rebuilt for
			// it.
			RefreshCombinedScreen(combinedScreen);
			ResetUpdateState();
			RebuildTestCharts();
			UpdateTargetCurves();
		}

		private void OnSelectedSessionChanged(SessionData session)
		{
			// Selection is re-allowed, and the info panel is marked historic when the selected
			// session is not the current one.
			isSelectionAllowed = true;
			testInformationPanel.Text = "";
			if (mainLogic.SessionManager.SelectedSession.IsCurrentSession)
			{
				testInformationPanel.TestInformationForHistoricSession = false;
			}
			else
			{
				testInformationPanel.TestInformationForHistoricSession = true;
			}
			RebuildTestCharts();
		}

		void OnProtocolChanged(ProtocolSetup e)
		{
			if (testLogic == null)
			{
				return;
			}
			List<string> headerList, textList, columnHeaders, columnHeaderData;
			// Without data for the current ear, Curves-group tests return here, which also skips
			// the slider update at the end. Other tests show their setup information instead.
			if (testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide) == false)
			{
				if (testLogic.TestGroup() == MeasurementGroup.Curves)
				{
					return;
				}
				//Get the test information (if we have no data for this measurement group (earside))
				headerList = new List<string>();
				textList = new List<string>();
				testLogic.GetTestInformation(headerList, textList);

				//Test Information
				SetTestInformation(headerList, textList);
				UpdateInputLevelDisplay();
			}
			else if (testLogic.TestDataSet.CurrentTest != null)
			{
				RebuildTestCharts();

				//Get the test information
				columnHeaders = new List<string>();
				columnHeaderData = new List<string>();
				testLogic.TestDataSet.CurrentTest.GetCurveInformation(columnHeaders, columnHeaderData);

				//Test Information
				SetTestInformation(columnHeaders, columnHeaderData);
			}
			// Unlike UpdateStimulusControls, slider visibility here follows the Audiometry logic's
			// stimulus type.
			frequencySlider.Enabled = true;
			TestLogic logic = mainLogic.SessionLogic.FindLogic(REMTestType.Audiometry);
			if (logic != null)
			{
				if ((logic.TestSetup.StimulusType != StimulusType.PureTone) && (logic.TestSetup.StimulusType != StimulusType.NarrowBand) && (logic.TestSetup.StimulusType != StimulusType.UltraNarrowBand))
				{
					frequencySlider.Visible = frequencyLabel.Visible = false;
				}
				else 
				{
					frequencySlider.Visible = frequencyLabel.Visible = true;
				}
			}
		}


		void OnCouplerChanged(bool coupler)
		{
			if (this == null || mainLogic == null || leftChart == null || testLogic == null)
			{
				return;
			}
			Color chartColor;
			// Right ear uses blue and left ear red, with a coupler or ear icon chosen by the flag.
			// Any other side uses black with the Both icon. Both chart titles share the colour.
			if (mainLogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right)
			{
				chartColor = Color.Blue;
				if (coupler == true)
				{
					leftChart.TitlePicture = global::ZALNERO.REM.TestUI.Properties.Resources.coupler_blue_24x24;
				}
				else
				{
					leftChart.TitlePicture = global::ZALNERO.REM.TestUI.Properties.Resources.Ear_blue_24x24;
				}				
			}
			else if (mainLogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left)
			{
				chartColor = Color.Red;
				if (coupler == true)
				{
					leftChart.TitlePicture = global::ZALNERO.REM.TestUI.Properties.Resources.coupler_red_24x24;
				}
				else
				{
					leftChart.TitlePicture = global::ZALNERO.REM.TestUI.Properties.Resources.Ear_red_24x24;
				}
			}
			else
			{
				chartColor = Color.Black;
				leftChart.TitlePicture = global::ZALNERO.REM.TestUI.Properties.Resources.Both_24x24;
			}
			leftChart.TitleTextColor = chartColor;
			primaryChart.TitleTextColor = chartColor;
			UpdateSliderRange();
		}

		private void OnCurrentTestLogicChanged(TestLogic subTestLogic)
        {
            // Both visibility checks return while hidden, whatever testLogic holds.
            if (this.Visible == false && testLogic != null)
            {
				return;
			}
			if (this.Visible == false)
			{
				return;
			}
			if (IsTestSignificantForDualScreen(subTestLogic) == false)
			{
                return;
			}
            // The chart is looked up from testLogic's group, while the significance check above
            // uses the logic passed in.
            Chart chart = GetChartForGroup(testLogic.TestGroup());
            if (chart == null)
            {
                return;
            }

			// Layout stays suspended until all chart and panel changes below are done, and is
			// resumed before the layout panel is made visible.
			this.layoutPanel.SuspendLayout();
			REMTestType testType = testLogic.TestSetup.TestType;
			currentTestType = testType;
			if (testType != REMTestType.Audiometry)
			{
				baseTestType = testType;
				gainTestLogic = testLogic;
            }

			//Only update the values if the measurement is not ongoing...
			if (this.runningState != TestRunningState.Running)
			{
                TestLogic logic = mainLogic.SessionLogic.FindLogic(REMTestType.Audiometry);
                if (logic != null)
                {
                    if ((logic.TestSetup.StimulusType != StimulusType.PureTone)
                        && (logic.TestSetup.StimulusType != StimulusType.NarrowBand)
                        && (logic.TestSetup.StimulusType != StimulusType.UltraNarrowBand))
                    {
                        frequencySlider.Visible = frequencyLabel.Visible = false;
                    }
                    else
                    {
                        frequencySlider.Visible = frequencyLabel.Visible = true;

                    }
                    // A stored single-frequency level wins. If none is stored (0 or less), the
                    // rounded stimulus frequency is used and then stored back from the slider.
                    int singleFrequencyStimulusLevel = logic.SingleFrequencyFrequencyLevel;
                    if (singleFrequencyStimulusLevel <= 0)
                    {
                        singleFrequencyStimulusLevel = RoundFrequency(((TestSetupInputOutput)logic.TestSetup).StimulusFrequencey);
                    }

                    this.frequencySlider.Value = singleFrequencyStimulusLevel;

					StimulusFrequencyChanged(((TestSetupInputOutput)logic.TestSetup).StimulusFrequencey);
					if (logic.SingleFrequencyFrequencyLevel <= 0)
					{
						this.SetSingleFrequencyLevel(frequencySlider.Value);
					}
                }
			}

			// Charts are rebuilt here and again after the Tympanometry panel state changes below.
			RebuildTestCharts();
			UpdateTargetCurves();

			UpdateAudiogram();

			ResetFillCurves(subTestLogic.TestGroup());
			ResetUpdateState();
			chart.TitleText = testLogic.TestSetup.TestName;
			chart.UpdateUi();

            this.layoutPanel.ResumeLayout();

            if (this.layoutPanel.Visible == false)
                this.layoutPanel.Visible = true;

			if (cursorVisible == true)
			{
				ShowCursors(true);
			}

			// The dialog's extra logic is the Audiometry logic for other tests and gainTestLogic
			// for Audiometry; Tympanometry clears it below.
			if (testType != REMTestType.Audiometry)
			{
				curveInfoDialog.AdditionalLogic = mainLogic.SessionLogic.FindLogic(REMTestType.Audiometry);
			}
			else
			{
				curveInfoDialog.AdditionalLogic = gainTestLogic;
			}
			if (testType == REMTestType.Tympanometry)
			{
				foreach (TestUI testUI in testUIs)
				{
					if (testUI is GainTestView)
					{
						((GainTestView)testUI).SetExternallyHidden(true);
					}
				}
				// Clearing this flag keeps OnTestRunningStateChanged from re-enabling the greyed
				// right panel while Tympanometry is current.
				isSelectionAllowed = false;
				primaryChart.Enabled = rightControlPanel.Enabled = false;
				primaryChart.BackColor = rightControlPanel.BackColor = Color.LightGray;
				curveInfoDialog.AdditionalLogic = null;
				curveInfoDialog.Update();
            }
            else
            {
				foreach (TestUI testUI in testUIs)
				{
					if (testUI is GainTestView)
					{
						((GainTestView)testUI).SetExternallyHidden(false);
					}
				}

				isSelectionAllowed = true;
				primaryChart.Enabled = rightControlPanel.Enabled = true;
				primaryChart.BackColor = rightControlPanel.BackColor = Color.White;
			}

			RebuildTestCharts();

			// Axis scales are refreshed only when the left chart's Y axis is reversed.
			if (leftChart.GetReverseYAxis())
			{
				UpdateAxisScales();
			}

			// FM mode is applied last, so the input level and targets reflect the new test; with
			// no response gain logic it falls back to Off.
			ApplyFMMode(ResponseGainTestLogic != null ? ResponseGainTestLogic.FMMode : REMCommon.FMMode.Off);
		}

		private void ResetUpdateState()
		{
		}
		#endregion
	}
}
