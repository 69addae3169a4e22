/*
 * Runs the SpeechMap control's side of the content client: showing and hiding the view,
 * subscribing to session-wide events, switching to a speech-map test logic, and keeping curves,
 * information labels and SII chart titles in step with that logic. Initialize subscribes to
 * main-logic events, and SetTestLogic moves the per-test subscriptions from the old logic to the
 * new one. Enable rebuilds chartPanel and replays the current test logic through
 * OnTestLogicChanged, while Disable hides the control and takes the information panel out again.
 * Methods share testLogic, testUis, activeTestUi, the two per-ear test UIs and flags such as
 * isEnabled and isSelecting.
 */
using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using REMCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using StringLookup2;

namespace ZALNERO.REM.TestUI
{
	public partial class SpeechMap : UserControl, IContentClient, ICurveUpdates
	{
		/// <summary>
		/// Setting the value also rebuilds the curves through SetupCurves, so toggling the cursor
		/// redraws the chart and does not just flip a flag.
		/// </summary>
		public bool CursorVisible
		{
			get
			{
				return cursorShown;
			}
			set
			{
				cursorShown = value;
				SetupCurves(cursorShown);
			}
		}

		public bool CurveLabelsMovable
		{
			get
			{
				return hasPendingLabelMove;
			}
			set
			{
				hasPendingLabelMove = value;
			}
		}

		/// <summary>
		/// Write-only. The requested visibility is also kept in isSelecting, so Enable can apply it
		/// again after it re-adds the panel to chartPanel.
		/// </summary>
		public bool TestInformationVisible
		{
			set
			{
				testInformations.Visible = (isSelecting = value);
				testInformations.Dock = DockStyle.Right;
				if (value)
				{
					// Curve-list listeners are notified only when the panel becomes visible, and
					// only if any are attached.
					curveListUpdated?.Invoke();
				}
			}
		}

		/// <summary>
		/// Enable, Disable and the visibility setter use testInformations without a null check, so
		/// this must be set to a control before they run; null only clears the reference.
		/// </summary>
		public TestInformations TestInformationControl
		{
			set
			{
				testInformations = value;
				if (value != null)
				{
					testInformations.FittingPrescriptionChangedEvent += OnFittingPrescriptionChanged;
					testInformations.CurveCommentChanged += OnCurveCommentChanged;
				}
			}
		}

		public string ClientName
		{
			set
			{
			}
		}

		public bool TabelMode
		{
			set
			{
			}
		}

		public TargetSettingsCommon Target
		{
			set
			{
			}
		}

		/// <summary>
		/// Both charts get the same Y direction, and UpdateAxes then redraws the axes to match.
		/// </summary>
		public bool ReversedCoordinateSystem
		{
			set
			{
				leftChart.SetReverseYAxis(value);
				rightChart.SetReverseYAxis(value);
				UpdateAxes();
			}
		}

		/// <summary>
		/// The curve info dialog comes back only while the control is enabled; showing the module
		/// also replays the current test logic so the charts match the session.
		/// </summary>
		public bool ModuleVisible
		{
			set
			{
				if (value)
				{
					if (curveInfoDialog != null && !curveInfoDialog.Visible && isEnabled)
					{
						curveInfoDialog.Show(Parent);
					}
					OnTestLogicChanged(mainLogic.SessionLogic.CurrentTestLogic);
				}
				else if (curveInfoDialog != null && curveInfoDialog.Visible)
				{
					curveInfoDialog.Hide();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnShowSpeechBananaChanged(object sender, EventArgs e)
		{
			testLogic.TestSetup.ShowSpeechBanana = checkBoxCurveFour.Checked;
			AddSpeechBananaCurves();
		}

		/// <summary>
		/// The state argument is not used. The filled curve's Y limits are truncated toward zero
		/// and stored per test type, for example Max 120.7 and Min -10.5 are stored as 120 and -10,
		/// before the boundary curves are redrawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCurveRangeChanged(object sender, bool state)
		{
			double max = filledCurve.CoordinateSystem.YAxis.Max;
			double min = filledCurve.CoordinateSystem.YAxis.Min;
			StoreChartIntensityRange(testLogic.TestType, (int)max, (int)min);
			UpdateBoundaryCurves();
		}

		/// <summary>
		/// Calling it again while already enabled does nothing. Once enabled, chartPanel holds only
		/// the information panel and leftChart; whatever else it contained is removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Enable()
		{
			if (isEnabled)
			{
				return;
			}
			isEnabled = true;
			chartPanel.Controls.Clear();
			chartPanel.Controls.Add(testInformations);
			chartPanel.Controls.Add(leftChart);
			// Reapplies the visibility last requested through TestInformationVisible, which
			// Disable does not reset.
			testInformations.Visible = isSelecting;
			testInformations.Dock = DockStyle.Right;
			if (curveInfoDialog != null && !curveInfoDialog.Visible && activatedState)
			{
				curveInfoDialog.Show(Parent);
			}
			// When no curve info dialog is showing, the docked panel sends its curve updates back
			// to this control through ICurveUpdates.
			if (curveInfoDialog == null || !curveInfoDialog.Visible)
			{
				testInformations.CurveUpdatesInterface = this;
			}
			OnTestLogicChanged(mainLogic.SessionLogic.CurrentTestLogic);
			Show();
		}

		/// <summary>
		/// Removing the panel here is matched by Enable adding it back, so the panel never sits in
		/// chartPanel twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Disable()
		{
			if (isEnabled)
			{
				isEnabled = false;
				Hide();
				chartPanel.Controls.Remove(testInformations);
				curveInfoDialog?.Hide();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowAsHL(bool enableHL)
		{
		}

		/// <summary>
		/// Connects the control to session-wide events. OnSessionChanged handles both session
		/// selection and combined-screen changes, and a target change refreshes every display.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialize()
		{
			mainLogic.EarSideChangedEvent += OnEarSideChanged;
			mainLogic.SessionManager.SelectedSessionChanged += OnSessionChanged;
			mainLogic.SessionLogic.CurrentTestLogicEvent += OnTestLogicChanged;
			mainLogic.ProtocolManager.CurrentProtocolChanged += OnProtocolSetupChanged;
			mainLogic.SessionLogic.CouplerChangedEvent += OnCouplerChanged;
			mainLogic.SessionLogic.TargetChangedEvent += RefreshAllDisplays;
			mainLogic.SessionLogic.TestRunningStateEvent += OnTestRunningStateChanged;
			mainLogic.SessionLogic.CombinedScreenStateEvent += OnSessionChanged;
			mainLogic.SwapReferenceMicrophoneChangedEvent += RefreshEarTitles;
		}

		/// <summary>
		/// While isMouseDown is set the wheel adjusts smoothing instead, so the request is refused
		/// and false is returned. Otherwise the direction is kept in isPointerDown and only
		/// rightChart's Y range is stepped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool OffsetYaxis(bool increase)
		{
			if (isMouseDown)
			{
				return false;
			}
			isPointerDown = increase;
			rightChart.StepYAxisRange(increase);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetMinValueFromYAxis()
		{
			// Reads the secondary coordinate system, truncated to an int.
			return (int)secondaryCoordinates.YAxis.Min;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetMaxValueFromYAxis()
		{
			return (int)secondaryCoordinates.YAxis.Max;
		}

		/// <summary>
		/// SmoothingIndex stays within 0 to 10: at 10 an increase does nothing, and at 0 a decrease
		/// does nothing. While a test runs only the index changes; the redraw and label refresh
		/// below happen only when no test is running.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeSmoothing(bool increase)
		{
			if (testLogic == null || testLogic.TestDataSet.CurrentTest == null)
			{
				return;
			}
			if (testRunningState == TestRunningState.Running)
			{
				if (increase && testLogic.TestDataSet.CurrentTest.SmoothingIndex < 10)
				{
					testLogic.TestDataSet.CurrentTest.SmoothingIndex++;
				}
				else if (!increase && testLogic.TestDataSet.CurrentTest.SmoothingIndex > 0)
				{
					testLogic.TestDataSet.CurrentTest.SmoothingIndex--;
				}
			}
			else
			{
				if (increase && testLogic.TestDataSet.CurrentTest.SmoothingIndex < 10)
				{
					testLogic.TestDataSet.CurrentTest.SmoothingIndex++;
				}
				else if (!increase && testLogic.TestDataSet.CurrentTest.SmoothingIndex > 0)
				{
					testLogic.TestDataSet.CurrentTest.SmoothingIndex--;
				}
				if (mainLogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both)
				{
					// With both ears shown, every curve takes the current test's smoothing, so the
					// left and right curves stay alike.
					foreach (TestUI testUi in testUis)
					{
						testUi.TestData.SmoothingIndex = testLogic.TestDataSet.CurrentTest.SmoothingIndex;
						testUi.UpdateCurve();
					}
				}
				else
				{
					activeTestUi?.UpdateCurve();
				}
				List<string> labels = new List<string>();
				List<string> values = new List<string>();
				// With no active curve, the labels come from the current test of the logic.
				(activeTestUi?.TestData ?? testLogic.TestDataSet.CurrentTest).GetCurveInformation(labels, values);
				AddTestLabels(labels, values);
			}
		}

		/// <summary>
		/// The axes are rebuilt first, so the replay of the test logic draws on the fresh axes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetGraph()
		{
			ConfigureAxes();
			OnTestLogicChanged(testLogic);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetClientAge(ZenveNo.FittingPrescription.Age age)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateClientTypeFromAge()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetClientType(ZenveNo.FittingPrescription.ClientType clienttype)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetClientGender(ZenveNo.FittingPrescription.Gender gender)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUserLevel(ZenveNo.FittingPrescription.HearingAidExperience hearingAidExperience)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetInputLevel(bool increase)
		{
			// The temporary level is set on the session's current test logic, and
			// UpdateInputLevelDisplay then shows the resulting level on both charts.
			mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(increase);
			UpdateInputLevelDisplay();
		}

		/// <summary>
		/// Switches to the first test logic in the SpeechMap group, but only when one exists and
		/// differs from the current one, then redraws targets and SII titles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProtocolChanged()
		{
			TestLogic speechMapLogic = null;
			foreach (TestLogic logic in mainLogic.SessionLogic.TestLogics)
			{
				if (logic.TestGroup() == MeasurementGroup.SpeechMap)
				{
					speechMapLogic = logic;
					break;
				}
			}
			if (testLogic != speechMapLogic && speechMapLogic != null)
			{
				SetTestLogic(speechMapLogic);
			}
			AddTargetCurves();
			// With a null test in single-ear mode this only refreshes the titles.
			UpdateSiiDisplay(null);
			if (percentilesEnabled)
			{
				// Turning phonemes off and on again rebuilds them for the new protocol.
				SetShowPhonemes(false);
				SetShowPhonemes(true);
			}
			if (reapplyRightOnProtocol)
			{
				// Examples are rebuilt the same way when reapplyRightOnProtocol is set.
				SetShowExamples(false);
				SetShowExamples(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCurveLabel()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EditTarget(bool edit)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeViewMode(bool value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateUI()
		{
		}

		/// <summary>
		/// Docking hides the dialog and drops it, so later Enable and ModuleVisible calls skip it
		/// and Enable routes updates through the docked panel. Undocking does nothing here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DockedCurveInfo(bool dock)
		{
			if (dock && curveInfoDialog != null)
			{
				curveInfoDialog.Hide();
				curveInfoDialog = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeFrequency(Keys key)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCurves()
		{
		}

		/// <summary>
		/// Matching is by reference. If the active curve holds this exact object only that curve is
		/// redrawn; otherwise every curve is redrawn, whichever data was passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateCurve(ZALNERO.REM.TestData.TestData testdata)
		{
			if (activeTestUi != null && (object)activeTestUi.TestData == testdata)
			{
				activeTestUi.UpdateCurve();
				return;
			}
			foreach (TestUI testUi in testUis)
			{
				testUi.UpdateCurve();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCurrentTestData(ZALNERO.REM.TestData.TestData testcurve)
		{
			// Without a test logic the call is ignored, and nothing is highlighted.
			if (testLogic != null)
			{
				testLogic.TestDataSet.CurrentTest = testcurve;
				HighlightTestData(testcurve);
			}
		}

		/// <summary>
		/// Only for SpeechMap tests. Every curve's UsedForSII is cleared, then set again on at most
		/// the two per-ear curves, so printing marks just the curves behind the SII titles. Each
		/// test UI is assumed to hold SpeechMapTest data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PrepareForPrint()
		{
			if (testLogic == null || testLogic.TestType != REMTestType.SpeechMap)
			{
				return;
			}
			foreach (TestUI testUi in testUis)
			{
				((SpeechMapTest)testUi.TestData).UsedForSII = false;
			}
			if (leftEarTest != null && leftEarTest.GetTestType() == REMTestType.SpeechMap)
			{
				((SpeechMapTest)leftEarTest.TestData).UsedForSII = true;
			}
			if (rightEarTestUi != null && rightEarTestUi.GetTestType() == REMTestType.SpeechMap)
			{
				((SpeechMapTest)rightEarTestUi.TestData).UsedForSII = true;
			}
			if (testLogic != null)
			{
				((TestSetupSpeechMap)testLogic.TestSetup).ShowExamples = showExamplesCheckBox.Checked;
				((TestSetupSpeechMap)testLogic.TestSetup).ShowPhonemes = showPhonemesCheckBox.Checked;
				testLogic.TestSetup.ShowSpeechBanana = checkBoxCurveFour.Checked;
			}
		}

		/// <summary>
		/// Handlers are added and removed lock-free. The current delegate is read and combined, or
		/// removed, and CompareExchange stores the result only if no other thread replaced the
		/// field meanwhile; otherwise the loop retries with the newer value.
		/// </summary>
		public event UpdateCurveListDelegate OnUpdateCurveList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				UpdateCurveListDelegate updateCurveListDelegate = curveListUpdated;
				while (true)
				{
					UpdateCurveListDelegate updateCurveListDelegate2 = updateCurveListDelegate;
					UpdateCurveListDelegate value2 = (UpdateCurveListDelegate)Delegate.Combine(updateCurveListDelegate2, value);
					updateCurveListDelegate = System.Threading.Interlocked.CompareExchange(ref curveListUpdated, value2, updateCurveListDelegate2);
					if ((object)updateCurveListDelegate == updateCurveListDelegate2)
					{
						break;
					}
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				UpdateCurveListDelegate updateCurveListDelegate = curveListUpdated;
				while (true)
				{
					UpdateCurveListDelegate updateCurveListDelegate2 = updateCurveListDelegate;
					UpdateCurveListDelegate value2 = (UpdateCurveListDelegate)Delegate.Remove(updateCurveListDelegate2, value);
					updateCurveListDelegate = System.Threading.Interlocked.CompareExchange(ref curveListUpdated, value2, updateCurveListDelegate2);
					if ((object)updateCurveListDelegate == updateCurveListDelegate2)
					{
						break;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// The wheel changes smoothing only while isMouseDown is set. A zero delta counts as a
			// decrease.
			if (isMouseDown)
			{
				if (e.Delta > 0)
				{
					ChangeSmoothing(increase: true);
				}
				else
				{
					ChangeSmoothing(increase: false);
				}
			}
		}

		/// <summary>
		/// In FM parent or child mode the level comes from the FM mode; otherwise it comes from the
		/// session's current test logic. Both charts and the volume indicator get the same value,
		/// and the targets are redrawn for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateInputLevelDisplay()
		{
			int inputLevel;
			if (testLogic.UseFMMode && (testLogic.FMMode == FMMode.FMParent || testLogic.FMMode == FMMode.FMChild))
			{
				inputLevel = testLogic.FMMode.InputLevel();
			}
			else
			{
				inputLevel = mainLogic.SessionLogic.CurrentTestLogic.CurrentInputLevelToMeasure();
			}
			leftChart.InputlevelValue = inputLevel;
			rightChart.InputlevelValue = inputLevel;
			volumeIndicator.ReferenceValue = inputLevel;
			AddTargetCurves();
		}

		/// <summary>
		/// Does nothing unless the logic is a SpeechMap test with ShowSII set. SII values are shown
		/// as truncated percentages, so 0.456 becomes 45%, and values outside 0 to 1 add no text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSiiDisplay(SpeechMapTest test)
		{
			if (testLogic == null || testLogic.TestSetup.TestType != REMTestType.SpeechMap)
			{
				return;
			}
			if (!((TestSetupSpeechMap)testLogic.TestSetup).ShowSII)
			{
				return;
			}
			if (mainLogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both)
			{
				UpdateEarTitlesAndIcons();
				// In a session that is not the current one, a missing ear curve is found by
				// scanning the curves; if several match, the last one wins.
				if (leftEarTest == null && !mainLogic.SessionManager.SelectedSession.IsCurrentSession)
				{
					foreach (TestUI testUi in testUis)
					{
						if (testUi.TestData.EarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left)
						{
							leftEarTest = testUi;
						}
					}
				}
				if (rightEarTestUi == null && !mainLogic.SessionManager.SelectedSession.IsCurrentSession)
				{
					foreach (TestUI testUi2 in testUis)
					{
						if (testUi2.TestData.EarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right)
						{
							rightEarTestUi = testUi2;
						}
					}
				}
				if (leftEarTest != null && leftEarTest.GetTestType() == REMTestType.SpeechMap)
				{
					double sIIValueAided = ((SpeechMapTest)leftEarTest.TestData).SII;
					if (sIIValueAided >= 0.0 && sIIValueAided <= 1.0)
					{
						int leftPercent = (int)(((SpeechMapTest)leftEarTest.TestData).SII * 100.0);
						leftChart.TitleText = leftChart.TitleText + "SII-Left: " + leftPercent + "%";
					}
				}
				if (rightEarTestUi != null && rightEarTestUi.GetTestType() == REMTestType.SpeechMap)
				{
					double sIIValueAided2 = ((SpeechMapTest)rightEarTestUi.TestData).SII;
					if (sIIValueAided2 >= 0.0 && sIIValueAided2 <= 1.0)
					{
						int rightPercent = (int)(((SpeechMapTest)rightEarTestUi.TestData).SII * 100.0);
						rightChart.TitleText = rightChart.TitleText + "SII-Right: " + rightPercent + "%";
					}
				}
			}
			else
			{
				// A null test only refreshes the titles, and a test for another ear is ignored.
				if (test == null)
				{
					UpdateEarTitlesAndIcons();
					return;
				}
				if (test.EarSide != mainLogic.CurrentEarSide)
				{
					return;
				}
				UpdateEarTitlesAndIcons();
				if (test.SII < 0.0 || test.SII > 1.0)
				{
					return;
				}
				int aidedPercent = (int)(test.SII * 100.0);
				int unaidedPercent = 0;
				// The aided SII goes on the left chart and the unaided SII on the right; an
				// unaided value outside 0 to 1 is shown as 0%.
				if (0.0 <= test.SIIUnaided && test.SIIUnaided <= 1.0)
				{
					unaidedPercent = (int)(test.SIIUnaided * 100.0);
				}
				leftChart.TitleText = leftChart.TitleText + "SII: " + aidedPercent + "%";
				rightChart.TitleText = rightChart.TitleText + "SII: " + unaidedPercent + "%";
			}
		}

		/// <summary>
		/// Returns false, and changes nothing, for null or FreeField logic. Otherwise the old
		/// logic's temporary target and event subscriptions are dropped before the switch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SetTestLogic(TestLogic logic)
		{
			if (logic == null || logic.TestSetup.TestType == REMTestType.FreeField)
			{
				return false;
			}
			if (testLogic != null && testLogic.TemporaryTarget != null)
			{
				testLogic.TemporaryTarget.TargetDataList.Clear();
			}
			if (testLogic != null)
			{
				testLogic.TestCreatedEvent -= OnTestCreated;
				testLogic.UpdateTestCurveEvent -= UpdateTestCurve;
				testLogic.FreezeCurveEvent -= FreezeCurve;
				testLogic.SingleFrequencyEvent -= SetSingleFrequencyCurves;
				testLogic.UCLValueChangedEvent -= SetCurvePair;
				testLogic.TestDeletedEvent -= DeviceStatusChangedTrigger;
				testLogic.TestsDeletedEvent -= OnTestsDeleted;
				testLogic.MesurementEndedEvent -= OnMeasurementEnded;
				testLogic.FMModeChanged -= ApplyFMMode;
				testLogic.TestSetup.PropertyChanged -= OnTestSetupPropertyChanged;
			}
			testLogic = logic;
			leftChart.FMModeEnabled = testLogic.UseFMMode;
			ClearTests();
			testInformations.Text = "";
			// For the two headphone PET types the logic is adopted and true is returned, but no
			// test events are subscribed and no labels are filled.
			if (logic.TestSetup.TestType != REMTestType.HeadphonesLeft_PET && logic.TestSetup.TestType != REMTestType.HeadphonesRight_PET)
			{
				bool couplerInUse = false;
				if (testLogic.UsingCoupler && mainLogic.SessionLogic.CouplerExist())
				{
					couplerInUse = true;
				}
				OnCouplerChanged(couplerInUse);
				testLogic.TestCreatedEvent += OnTestCreated;
				testLogic.UpdateTestCurveEvent += UpdateTestCurve;
				testLogic.FreezeCurveEvent += FreezeCurve;
				testLogic.SingleFrequencyEvent += SetSingleFrequencyCurves;
				testLogic.UCLValueChangedEvent += SetCurvePair;
				testLogic.TestDeletedEvent += DeviceStatusChangedTrigger;
				testLogic.TestsDeletedEvent += OnTestsDeleted;
				testLogic.MesurementEndedEvent += OnMeasurementEnded;
				testLogic.FMModeChanged += ApplyFMMode;
				testLogic.TestSetup.PropertyChanged += OnTestSetupPropertyChanged;
				// Any existing line curves are reset before the new logic sends its own curve
				// pair.
				if (lineCurveOne != null || lineCurveTwo != null)
				{
					SetCurvePair(false, null);
				}
				// With no data for the current ear, the labels describe the test logic; otherwise
				// they describe its current test.
				if (!testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide))
				{
					List<string> labels = new List<string>();
					List<string> values = new List<string>();
					testLogic.GetTestInformation(labels, values);
					AddTestLabels(labels, values);
				}
				else
				{
					List<string> curveLabels = new List<string>();
					List<string> curveValues = new List<string>();
					testLogic.TestDataSet.CurrentTest.GetCurveInformation(curveLabels, curveValues);
					AddTestLabels(curveLabels, curveValues);
				}
				return true;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTestSetupPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only changes to one setup property reset the temporary input level and refresh the
			// display.
			if (e.PropertyName == ResourceStrings.I8ugfGSjRn(13908))
			{
				testLogic.ResetTemporaryInputLevel();
				UpdateInputLevelDisplay();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTestsDeleted()
		{
			if (testLogic == null)
			{
				return;
			}
			// After a deletion the targets and charts are redrawn before the curve list is
			// notified, so listeners see the updated charts.
			AddTargetCurves();
			RefreshCharts();
			if (curveListUpdated != null)
			{
				curveListUpdated();
			}
		}
	}
}
