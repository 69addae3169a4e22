/*
 * Shows the test content area's chart. It chooses which of several coordinate systems displays a
 * test type. It locks that system's axis aspect ratio after unlocking all the others, and rebuilds
 * the attack/recovery time axis from the largest time scale it finds. It also formats cursor
 * coordinate text for each system, shifts the Y-axis and sets the input-level slider within
 * limits, steps the smoothing index between 0 and 10, and keeps the test-information panel and
 * curve-info dialog in step with visibility. Most members read the current test through
 * mainLogic.SessionLogic or the testLogic field, so these must be set before the view is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.TestData;

using Res = ZALNERO.HIT.HITCommon.Properties.Resource;

namespace ZALNERO.HIT.TestUI
{
	public partial class ContentArea : System.Windows.Forms.UserControl, ICurveUpdates
	{
        #region events handling methods
        
        /// <summary>
        /// Sets the in/out X-axis range first. Then it unlocks all twelve coordinate systems, so
        /// that only the one chosen by the switch below ends up with a locked aspect ratio.
        /// </summary>
        private void ApplyTestLogic(TestLogic newLogic)
        {
            // A null logic leaves every axis as it was.
            if (newLogic == null) { return; }

            HITTestTypes testType = newLogic.TestSetup.TestType;
            // On a combined screen a noise test is replaced by the result of GetEffectiveTestType.
            // If that result is another type, the X maximum is 139; if it is still the noise test,
            // it stays 100.
            if (mainLogic.SessionLogic.CombinedScreen && testType == HITTestTypes.NoiseTest)
            {
                testType = GetEffectiveTestType();
                if (testType != HITTestTypes.NoiseTest)
                    inOutCoordinates.XAxis.Max = 139;
                else
                    inOutCoordinates.XAxis.Max = 100;
                // The fill curve points are recomputed after every change of the X maximum, so the
                // filled area follows the new range.
                UpdateFillCurvePoints();
            }
            else if (mainLogic.SessionLogic.CombinedScreen)
            {
                inOutCoordinates.XAxis.Max = 139;
                UpdateFillCurvePoints();
            }
            else
            {
                inOutCoordinates.XAxis.Max = 100;
                UpdateFillCurvePoints();
            }

			// Unlocking everything first keeps a lock from the previous test type from carrying
			// over when the type changes.
			mainCoordinates.UnlockAxesAspectRatio();
			dataCoordinates.UnlockAxesAspectRatio();
			thdCoordinates.UnlockAxesAspectRatio();
			additionalCoordinates.UnlockAxesAspectRatio();
			inOutCoordinates.UnlockAxesAspectRatio();
			currentCoordinates.UnlockAxesAspectRatio();
			recoveryCoordinates.UnlockAxesAspectRatio();
			levelCoordinates.UnlockAxesAspectRatio();
			phaseCoordinates.UnlockAxesAspectRatio();
            extraType512Coordinates.UnlockAxesAspectRatio();
            auxiliaryCoordinates.UnlockAxesAspectRatio();
            delayCoordinates.UnlockAxesAspectRatio();

			// Switches on the new logic's own test type, not the effective type computed above.
			// Types without a case lock the main system.
			switch (newLogic.TestSetup.TestType)
			{
				// Attack/recovery locks no axis and rebuilds the time axis instead.
				case HITTestTypes.AttackRecovery:
					double scale = 200;
					UpdateTimeAxis();
					// The GetType comparison matches only the exact setup type, not subclasses of
					// it.
					if (testLogic.TestSetup.GetType() == typeof(TestSetupAttactRecoveryTime)
						&& ((TestSetupAttactRecoveryTime)testLogic.TestSetup).TimeScale > scale)
					{
						scale = ((TestSetupAttactRecoveryTime)testLogic.TestSetup).TimeScale;
					}

					break;				
				case HITTestTypes.LevelDistortionTest:
					currentCoordinates.LockAxesAspectRatio(1, 5);
					break;				
				case HITTestTypes.Thd:
					// ShowAsResponseCurve picks between the phase system and the extraType512
					// system, the same choice GetCoordinateSystem makes for this type.
					if (((TestSetupCommon)newLogic.TestSetup).ShowAsResponseCurve)
					{
						phaseCoordinates.LockAxesAspectRatio(1, 50);
					}
					else
					{
						extraType512Coordinates.LockAxesAspectRatio(1, 50);
					}
					break;				
				case HITTestTypes.Imd:
					levelCoordinates.LockAxesAspectRatio(1, 50);
					break;				
				case HITTestTypes.AbsoluteThresholdTest:
					dataCoordinates.LockAxesAspectRatio(1, 50);
					break;				
				case HITTestTypes.FrequencyResponseTest:
					thdCoordinates.LockAxesAspectRatio(1, 5);
					break;				
				case HITTestTypes.NoiseTest:
					inOutCoordinates.LockAxesAspectRatio(1000, 1000);
					break;				
				case HITTestTypes.NoiseRecoveryTest:
					additionalCoordinates.LockAxesAspectRatio(1, 5);
					break;				
				case HITTestTypes.SpectrumTest:
					dataCoordinates.LockAxesAspectRatio(1, 50);
					break;				
				case HITTestTypes.SweepFrequencyTest:
					mainCoordinates.LockAxesAspectRatio(1, 50);
					break;				
				case HITTestTypes.ImdFrequency:
					dataCoordinates.LockAxesAspectRatio(1, 50);
					break;				
				case HITTestTypes.StaticCompressorTest:
					delayCoordinates.LockAxesAspectRatio(1, 10);
					break;				
				default:
					mainCoordinates.LockAxesAspectRatio(1, 50);
					break;
			}
		}
		
		/// <summary>
		/// Maps a test type to the coordinate system that draws it. Any type without a case falls
		/// through to mainCoordinates.
		/// </summary>
		private CoordinateSystem GetCoordinateSystem(HITTestTypes type)
		{
			switch (type)
			{
				case HITTestTypes.AttackRecovery:
					// Fetching the attack/recovery system also rebuilds its time axis, so callers
					// see the current range.
					UpdateTimeAxis();
					return recoveryCoordinates;
				case HITTestTypes.LevelDistortionTest:
					return currentCoordinates;
				case HITTestTypes.Thd:
					// The choice depends on the current session test's setup. If that setup is not
					// a TestSetupCommon, the cast throws and the phase system is returned.
					try
					{
						if (((TestSetupCommon)mainLogic.SessionLogic.CurrentTestLogic.TestSetup).ShowAsResponseCurve)
						{
							return phaseCoordinates;
						}
						else
						{
							return extraType512Coordinates;
						}
					}
					catch (InvalidCastException)
					{
						return phaseCoordinates;
					}
				case HITTestTypes.Imd:
					return levelCoordinates;
				case HITTestTypes.AbsoluteThresholdTest:
					return dataCoordinates;
				case HITTestTypes.FrequencyResponseTest:
				case HITTestTypes.GlidingTone:
					return thdCoordinates;
				case HITTestTypes.NoiseTest:
					return inOutCoordinates;
				case HITTestTypes.NoiseRecoveryTest:
					return additionalCoordinates;
				case HITTestTypes.SpectrumTest:
				case HITTestTypes.FrequencySweep:
					return dataCoordinates;
				case HITTestTypes.SweepFrequencyTest:
				case HITTestTypes.SweepAttackRecovery:
				case HITTestTypes.TinnitusMatchFrequencies:
				case HITTestTypes.TinnitusMatchMixTones:
					return mainCoordinates;
                case HITTestTypes.TinnitusLoudness:
                    // When loudness is asked for but the current test is of another type, the
                    // method recurses with that type. That type is not loudness, so the recursion
                    // does not come back to this case.
                    if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType != HITTestTypes.TinnitusLoudness)
                    {
                        return GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);
                    }
                    return mainCoordinates;
				case HITTestTypes.StaticCompressorTest:
					return delayCoordinates;
			}
			return mainCoordinates;
		}

		/// <summary>
		/// Builds the X-axis of recoveryCoordinates. The range starts at 200 ms and grows to the
		/// largest TimeScale among the current setup and every shown attack/recovery test.
		/// </summary>
		void UpdateTimeAxis()
		{
			double maxSmoothTime = 200;
			double timeUnitDiv = 1;
			int stepMajor = 100;
			string units = Res.textMilliSecond;

			if (testLogic.TestSetup.GetType() == typeof(TestSetupAttactRecoveryTime)
				&& ((TestSetupAttactRecoveryTime)testLogic.TestSetup).TimeScale > maxSmoothTime)
			{
				maxSmoothTime = ((TestSetupAttactRecoveryTime)testLogic.TestSetup).TimeScale;
			}

			foreach (ZALNERO.HIT.TestData.TestData testData in mainLogic.SessionLogic.GetTestDataToShow())
			{
                // Only data whose exact type is AttackRecoveryTest counts. Its Settings are then
                // cast to TestSetupAttactRecoveryTime.
                if (testData.GetType() != typeof(AttackRecoveryTest)) { continue; }
                TestSetupAttactRecoveryTime setup = (TestSetupAttactRecoveryTime)testData.Settings;
                double timeScale = setup.TimeScale;
                if (timeScale > maxSmoothTime)
                {
                    maxSmoothTime = timeScale;
                }  
			}
			// The largest time picks the major step. For example, 5000 gives a step of 1000 in
			// seconds, 800 gives 100, exactly 1000 gives 100 because the test before is strictly
			// greater, and 200 gives 50. At 3000 and above the units switch to seconds.
			if (maxSmoothTime >= 60000)
			{
				stepMajor = 10000;
				units = Res.textSecond;
			}
			else if (maxSmoothTime >= 21000)
			{
				stepMajor = 5000;
				units = Res.textSecond;
			}
			else if (maxSmoothTime >= 11000)
			{
				stepMajor = 2000;
				units = Res.textSecond;
			}
			else if (maxSmoothTime >= 3000)
			{
				stepMajor = 1000;
				units = Res.textSecond;
			}
			else if (maxSmoothTime > 1000)
			{
				stepMajor = 250;
			}
			else if (maxSmoothTime >= 600)
			{
				stepMajor = 100;
			}
			else
			{
				stepMajor = 50;
			}
			// Steps of 1000 or more divide label values by 1000, so the tick at 2000 reads "2" in
			// seconds.
			if (stepMajor >= 1000)
			{
				timeUnitDiv = 1000;
			}

			CoordinateSystem cor = recoveryCoordinates;
			// A minimum of -5 leaves a little room left of zero.
			cor.XAxis.Min = -5;
            // The maximum adds a fifth of a step past the largest time. For example, 5000 with a
            // step of 1000 gives 5200. Every step value divides evenly by 5.
            cor.XAxis.Max = maxSmoothTime + stepMajor / 5;
			cor.XAxis.SetUnits(units, 1);
			cor.XAxis.Logarithmic = false;
			cor.XAxis.LabelFormat = ".0";
			cor.XAxis.OrderIndex = -1;
			
			// The array length rounds maxSmoothTime / stepMajor + 1, but the loop runs on the
			// unrounded value. For 2600 with a step of 250 the array holds 11 values while the
			// loop makes 12 labels (i = 0..11). The bounds check then skips i = 11 for the grid
			// array.
			double[] gridXValues = new double[Convert.ToInt32(maxSmoothTime / stepMajor + 1)];
			cor.XAxis.ClearLabels();
			cor.XAxis.ClearGridLines();
			for (int i = 0; i < (maxSmoothTime / stepMajor) + 1; i++)
			{
				cor.XAxis.AddCustomLabel(i * stepMajor, Convert.ToInt32(i * stepMajor / timeUnitDiv).ToString());
				if (0 <= i && i < gridXValues.Length)
				{
					gridXValues[i] = i * stepMajor;
				}
			}
            // Advanced gridlines add minor dashed lines every fifth of a step. For 200 ms with a
            // step of 50, that is 200 / 10 = 20 intervals.
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                cor.XAxis.AddGridLines(2, LineStyle.Dashed, gridXValues);
                cor.XAxis.SetAutoGrid(0, maxSmoothTime, (int)(maxSmoothTime / (stepMajor / 5)), LineStyle.Dashed, 1);
            }
            else
            {
                cor.XAxis.AddGridLines(LineStyle.Dashed, gridXValues);
            }
			// The filled curve moves onto the recovery system only for attack/recovery logic. Fill
			// points are recomputed in every case.
			if (testLogic.GetType() == typeof(AttackRecoveryLogic)
				&& filledCurve != null)
			{
				filledCurve.CoordinateSystem = recoveryCoordinates;
			}
			UpdateFillCurvePoints();
		}

		/// <summary>
		/// The curve comment appears only when the current test belongs to the ear side now
		/// selected; otherwise the panel gets an empty comment.
		/// </summary>
		private void ShowCurveInformation(List<string> Labels, List<string> Values)
		{
			string comment = "";
			if (testLogic != null && testLogic.TestDataSet.CurrentTest != null
				&& testLogic.TestDataSet.CurrentTest.EarSide == mainLogic.CurrentEarSide)
			{
				comment = testLogic.TestDataSet.CurrentTest.CurveComment;
			}
			testInformations.PopulateDetails(Labels, Values, comment);
			testInformations.Update();
		}

		private void HandleEmptyEvent(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Passes the paint event on to coordinateSystemChanged subscribers, if there are any.
		/// </summary>
		private void RaiseCoordinateSystemChanged(object sender, PaintEventArgs e)
		{
			if (coordinateSystemChanged != null)
			{
				coordinateSystemChanged();
			}
		}

		/// <summary>
		/// Builds the cursor readout as X and Y, each with its unit, on separate lines. Most
		/// systems truncate both values to int. The THD and IMD systems show Y with up to two
		/// decimals (1.234 becomes "1.23"), and the delay system with one. Systems without a
		/// branch, such as auxiliaryCoordinates, give an empty string.
		/// </summary>
		private string GetCoordinateLabel(CoordinateSystem cs, XYPoint coordinate)
		{
			string show = "";
			int x = (int)coordinate.X;
			int y = (int)coordinate.Y;
			if (cs == mainCoordinates)
			{
				show += x.ToString() + "\t" + Res.textHz + "\t\n" + y.ToString() + "\t" + dbSplLabel;
			}
			else if (cs == inOutCoordinates)
			{
				show += x.ToString() + "\t" + dbSplLabel + "\t" + Res.textIn + "\t\n" + y.ToString() + "\t" + dbSplLabel + "\t" + Res.textOut;
			}
			else if (cs == dataCoordinates)
			{
				show += x.ToString() + "\t" + Res.textHz + "\t\n" + y.ToString() + "\t" + Res.textDB + "\t" + Res.textGain;
			}
			else if (cs == recoveryCoordinates)
			{
				show += x.ToString() + "\t" + Res.textMilliSecond + "\t\n" + y.ToString() + "\t" + Res.textDBSPL;
			}
			else if (cs == currentCoordinates)
			{
				// This branch builds its separators and Y format from string table entries rather
				// than literal tabs.
				show += x.ToString() + FontResources.StringTable.GetText(504) + Res.textHz + FontResources.StringTable.GetText(510) + coordinate.Y.ToString(FontResources.StringTable.GetText(516)) + FontResources.StringTable.GetText(524) + Res.textMilliAmpere;
			}
            else if (cs == extraType512Coordinates || cs == phaseCoordinates)
            {
                show += x.ToString() + "\t" + Res.textHz + "\t\n" + y.ToString() + "\t" + Res.textDB + "\t" + Res.textDifference;
            }
			else if (cs == levelCoordinates)
			{
				show += x.ToString() + "\t" + Res.textHz + "\t\n" + y.ToString() + "\t" + Res.textDB;
			}
			else if (cs == thdCoordinates)
			{
				show += x.ToString() + "\t" + Res.textHz + "\t\n" + coordinate.Y.ToString("0.0#") + "\t" + Res.textPercentTHD;
			}
			else if (cs == additionalCoordinates)
			{
				show += x.ToString() + "\t" + Res.textHz + "\t\n" + coordinate.Y.ToString("0.0#") + "\t" + Res.textPercentIMD;
			}
			else if (cs == delayCoordinates)
			{
				show += x.ToString() + "\t" + Res.textHz + "\t\n" + coordinate.Y.ToString("0.#") + "\t" + Res.textMilliSecond;
			}
			return show;
		}

        /// <summary>
        /// Rebuilds the tolerance curves for the given setup.
        /// </summary>
        public void ReloadLimitCurves(TestSetup setup)
        {
            RebuildToleranceCurves(setup);
        }

        public void DestroyGraph()
        {

        }

        /// <summary>
        /// Returns false and changes nothing while a dialog is open. On a single-test screen the
        /// shift stays within the YaxisDefines limits for the current test type; on a combined
        /// screen it is unbounded.
        /// </summary>
        public bool OffsetYaxis(bool increase)
        {
            if (isDialogOpen)
            {
                return false;
            }

            if (mainLogic.SessionLogic.CombinedScreen == false)
            {
                double testTypeMaxValue = YaxisDefines.MaxValue(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);
                double testTypeMinValue = YaxisDefines.MinValue(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);

                chart.ShiftAxisScaleWithLimits(increase, testTypeMaxValue, testTypeMinValue);
            }
            else
            {
                chart.ShiftAxisScale(increase);
            }
            return true;
        }
        
        /// <summary>
        /// The axis bound is cast to int, dropping any fraction. Looking up the attack/recovery
        /// system also rebuilds its time axis.
        /// </summary>
        public int GetMinValueFromYAxis()
        {
            return (int)GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType).YAxis.Min;
        }
        
        public int GetMaxValueFromYAxis() 
        {
            return (int)GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType).YAxis.Max;
        }

		/// <summary>
		/// Asks the test logic for every print-table entry and shows them with the curve comment.
		/// </summary>
		public void UpdateCurveLabel()
		{
			List<string> labels = new List<string>();
			List<string> values = new List<string>();
            if (testLogic != null)
            {
                testLogic.GetTestInformation(HITPrintTable.All, labels, values);
                ShowCurveInformation(labels, values);
            }
		}

        /// <summary>
        /// Docks the panel into column 1, row 0 of the layout. It also subscribes SetCurveComment,
        /// so text submitted in the panel becomes the curve comment.
        /// </summary>
        public TestInformations TestInformationControl
        {
            set
            {
                testInformations = value;
                if (value != null)
                {
                    testInformations.Dock = DockStyle.Fill;
                    layoutPanel.Controls.Add(testInformations, 1, 0);
                    testInformations.TextSubmitted += SetCurveComment;
                }
            }
        }
		/// <summary>
        /// Change the smoothing value of the current test data
        /// </summary>
        /// <param name="increase">True if increase the smoothing value</param>
		public void ChangeSmoothing(bool increase)
		{
			// Does nothing when there is no current test. Attack/recovery tests have no smoothing
			// step here.
			if (testLogic == null || testLogic.TestDataSet.CurrentTest == null)
			{
				return;
			}

			if(testLogic.TestDataSet.CurrentTest.Settings.TestType==HITTestTypes.AttackRecovery)
            {
                return;
            }
            
            // Both branches keep SmoothingIndex within 0..10. Only when no test is running is the
            // curve redrawn and its information refreshed.
            if (runningState == TestRunningState.testIsRunning)
			{
				if (increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
				{
					testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex += 1;
				}
				else if (!increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
				{
					testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex -= 1;
				}
			}
			else
			{
                if (increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
				{
                    testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex += 1;
				}
				else if (!increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
				{
                    testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex -= 1;
				}

				if (curveView != null)
				{
					curveView.UpdateCurve();

					List<string> Labels = new List<string>();
					List<string> Values = new List<string>();
					testLogic.TestDataSet.CurrentTest.GetCurveInformation(Labels, Values);
					ShowCurveInformation(Labels, Values);
				}
			}
		}
        
        /// <summary>
        /// The DesignMode guard keeps the designer from touching testInformations. Simple mode
        /// hides the panel and lets the chart span both columns.
        /// </summary>
        public void ChangeViewMode(bool simple)
        {
            if (DesignMode) { return; }
            if (simple)
            {
                testInformations.Visible = false;
                layoutPanel.SetColumnSpan(chartPanel, 2);
            }
            else
            {
                layoutPanel.SetColumnSpan(chartPanel, 1);
                testInformations.Visible = true;
            }
            chart.UpdateUi();
        }
        
        /// <summary>
        /// The current test logic makes the step. The chart slider is then set to the resulting
        /// TemporaryInputLevel.
        /// </summary>
        public void SetInputlevel(bool increase)
		{
			mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(increase);
			InputLevel = mainLogic.SessionLogic.CurrentTestLogic.TemporaryInputLevel;
		}

		/// <summary>
		/// The range is updated before the value, so the value is applied against the new minimum
		/// and maximum.
		/// </summary>
		public void SetInputlevel(int val)
		{
            UpdateInputLevelRange();
            chart.InputlevelValue = val;
		}

		public int InputLevel
		{
			get
			{
				return chart.InputlevelValue;
			}
			private set
			{
				chart.InputlevelValue = value;
			}
		}
		
		/// <summary>
		/// Electric output uses 40–100 dB and bone-vibrator output uses 100–1000. Any other output
		/// hides the slider and sets isMeasuring to record that it was visible. The next electric
		/// or bone-vibrator test uses that flag to show the slider again.
		/// </summary>
		private void UpdateInputLevelRange()
		{
			if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.SignalOutput == SignalOutputTypes.Electric)
			{
                if (isMeasuring)
					chart.ScrollBarInputLevelVisible = true;
				isMeasuring = false;
                chart.SetInputLevelExtension(Res.textDB);
                chart.SetMinInputLevel(40);
                chart.SetMaxInputLevel(100);
			}
			else if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.SignalOutput == SignalOutputTypes.BoneVibratorMilliampere)
			{
                if (isMeasuring)
					chart.ScrollBarInputLevelVisible = true;
				isMeasuring = false;
                chart.SetInputLevelExtension(Res.textMilliAmperePrMeter);
                chart.SetMaxInputLevel(1000);
                chart.SetMinInputLevel(100);
				
			}
			else
			{
                if (chart.ScrollBarInputLevelVisible)
					isMeasuring = true;
                chart.ScrollBarInputLevelVisible = false;
			}
			// The slider starts at the current test's input level, or at the setup's start level
			// when there is no current test.
			if (mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.CurrentTest != null)
				chart.InputlevelValue = mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.CurrentTest.InputLevel;
			else
                chart.InputlevelValue = mainLogic.SessionLogic.CurrentTestLogic.TestSetup.SingleFrequencyStartLevel;
		}

        /// <summary>
        /// Only false has an effect: it hides the curve-info dialog if it is showing.
        /// </summary>
        public bool ModuleVisible
        {
            set
            {
                if (!value)
                {
                    if (curveInfoDialog != null)
                    {
                        if (curveInfoDialog.Visible == true)
                        {
                            curveInfoDialog.Hide();
                        }
                    }
                }
            }
        }

        //Update the comment on the curve
        private void SetCurveComment(string newComment)
        {
            // The comment is stored under the same rule ShowCurveInformation uses to read it: a
            // visible control, a current test, and that test on the current ear side.
            if (Visible && testLogic != null && testLogic.TestDataSet.CurrentTest != null)
            {
                if (testLogic.TestDataSet.CurrentTest.EarSide == mainLogic.CurrentEarSide)
                {
                    testLogic.TestDataSet.CurrentTest.CurveComment = newComment;
                }
            }
        }

        /// <summary>
        /// On becoming visible, reapplies the current test logic and registers this control as the
        /// panel's curve-update interface.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && testLogic != null)
            {
                OnCurrentTestLogicChanged(testLogic);
                testInformations.CurveUpdatesInterface = this;
            }

            if (Visible == true && testInformations != null && UpdateTestinformations == true)
            {
                // Removing and re-adding the panel puts it back into column 1, row 0 of this
                // control's layout.
                layoutPanel.Controls.Remove(testInformations);

                testInformations.Dock = DockStyle.Fill;
                layoutPanel.Controls.Add(testInformations, 1, 0);
                testInformations.Visible = true;
            }

            if (Visible)
            {
                if (curveInfoDialog != null)
                {
                    if (!curveInfoDialog.Visible)
                    {
                        // The dialog is shown with Parent as its owner.
                        curveInfoDialog.Show(Parent);
                    }
                }
            }
            else
            {
                if (curveInfoDialog != null)
                {
                    curveInfoDialog.Hide();
                }
            }

            // The base call comes last, so VisibleChanged subscribers run after the panel and
            // dialog are updated.
            base.OnVisibleChanged(e);
        }

        public HITChart HITGraph
        {
            get { return chart; }
        }

		/// <summary>
		/// Check whether the slider for the tempory input level was hidden in this module
		/// </summary>
		public Boolean TemporaryLevelSliderLocallyHidden
		{
			// Sets the flag UpdateInputLevelRange reads to decide whether to show the slider
			// again.
			set { isMeasuring = value; }
		}
        #endregion
    }
}
