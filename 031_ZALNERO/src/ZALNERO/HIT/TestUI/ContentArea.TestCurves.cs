/*
 * Draws test results on the chart and keeps its overlays in step with test events: tolerance
 * limits, the ear-side fill colour and one TestUI wrapper per shown test curve in testUis.
 * Handlers that test logic may call from other threads check InvokeRequired and, if needed, post
 * themselves back to the control's thread with BeginInvoke. These handlers then change testUis,
 * the chart and the fields curve1 to curve5 on that thread only. The limit curves curve4 (upper)
 * and curve5 (lower) built by RebuildToleranceCurves are later handed to every TestUI when a
 * measurement ends.
 */
namespace ZALNERO.HIT.TestUI
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using ZenveNo.GeneralSuiteAndModuleInterface;
	using ZenveNo.MelleFen;
	using ZALNERO.HIT.HITCommon;
	using ZALNERO.HIT.MainLogic;
	using ZALNERO.HIT.SettingsData;
	using ZALNERO.HIT.TestData;

	public partial class ContentArea : UserControl, ICurveUpdates
	{
		/// <summary>
		/// Takes any earlier limit curves and markers off the chart, then draws the limits of the
		/// given setup. Each limit table becomes either a LineCurve or a set of triangle point
		/// markers, chosen by the setup's flags.
		/// </summary>
		private void RebuildToleranceCurves(TestSetup testSetup)
		{
			if (curve4 != null)
			{
				chart.RemoveCurve(curve4);
				curve4 = null;
			}
			if (curve5 != null)
			{
				chart.RemoveCurve(curve5);
				curve5 = null;
			}
			// Removing a marker only takes it off the chart; the arrays themselves are replaced
			// below only when new markers are built.
			if (pointMarkers != null)
				foreach (PointMarker item in pointMarkers)
					chart.RemoveMarker(item);
			if (lowerLimitMarkers != null)
				foreach (PointMarker item in lowerLimitMarkers)
					chart.RemoveMarker(item);

			// No setup (a protocol without tests, as MainUi.OnProtocolChanged passes it) and test
			// types not listed here only get the removal above, so they show no tolerance limits.
			if (testSetup == null)
				return;
			// Each case casts testSetup to the setup class for that test type, so the cast assumes
			// TestType matches the object's runtime class.
			switch (testSetup.TestType)
			{
				case HITTestTypes.FrequencyResponse:
				case HITTestTypes.InputOutput:
				case HITTestTypes.WowAndFlutterMeasurement:
					TestSetupCommon frequencyResponse = (TestSetupCommon)testSetup;
					// When limits are shown, the upper table is drawn exactly once: as a line if
					// ShowUpperLimitLine is set, otherwise as markers. With DisplayToleranceLimits
					// off, neither branch runs.
					if (frequencyResponse.DisplayToleranceLimits && frequencyResponse.ShowUpperLimitLine)
					{
						curve4 = chart.NewCurve<LineCurve>();
						foreach (KeyValuePair<int, double> pair in frequencyResponse.UpperLimits)
							curve4.DataList.Add(new XYPoint(pair.Key, pair.Value));

						// The curve uses the axes of its test type: mainCoordinates for frequency
						// response, dataCoordinates for input/output and currentCoordinates for
						// the remaining case, wow and flutter.
						if (testSetup.TestType == HITTestTypes.FrequencyResponse)
							curve4.CoordinateSystem = mainCoordinates;
						else if (testSetup.TestType == HITTestTypes.InputOutput)
							curve4.CoordinateSystem = dataCoordinates;
						else
							curve4.CoordinateSystem = currentCoordinates;

						chart.AddCurve(curve4);
					}
					else if (frequencyResponse.DisplayToleranceLimits && !frequencyResponse.ShowUpperLimitLine)
					{
						// The array has one slot per table entry and is filled in the table's
						// enumeration order by the counter i.
						pointMarkers = new PointMarker[frequencyResponse.UpperLimits.Count];
						int i = 0;
						foreach (KeyValuePair<int, double> pair in frequencyResponse.UpperLimits)
						{
							PointMarker pointMarker = chart.NewPointMarker(false, false, ContentAlignment.MiddleCenter);

							if (testSetup.TestType == HITTestTypes.FrequencyResponse)
								pointMarker.CoordinateSystem = mainCoordinates;
							else if (testSetup.TestType == HITTestTypes.InputOutput)
								pointMarker.CoordinateSystem = dataCoordinates;
							else
								pointMarker.CoordinateSystem = currentCoordinates;

							// The integer key becomes the X value and the stored double the Y
							// value, the same mapping the line curve uses.
							pointMarker.Position = new XYPoint(Convert.ToDouble(pair.Key), pair.Value);
							pointMarker.PointSize = 8;
							pointMarker.PointType = PointType.Triangle;

							chart.AddMarker(pointMarker);
							pointMarkers[i] = pointMarker;
							++i;
						}
					}

					// The lower table is decided on its own flag, so an upper line can be paired
					// with lower markers or the other way round.
					if (frequencyResponse.DisplayToleranceLimits && frequencyResponse.ShowLowerLimitLine)
					{
						curve5 = chart.NewCurve<LineCurve>();
						foreach (KeyValuePair<int, double> pair in frequencyResponse.LowerLimits)
							curve5.DataList.Add(new XYPoint(pair.Key, pair.Value));

						if (testSetup.TestType == HITTestTypes.FrequencyResponse)
							curve5.CoordinateSystem = mainCoordinates;
						else if (testSetup.TestType == HITTestTypes.InputOutput)
							curve5.CoordinateSystem = dataCoordinates;
						else
							curve5.CoordinateSystem = currentCoordinates;

						chart.AddCurve(curve5);
					}
					else if (frequencyResponse.DisplayToleranceLimits && !frequencyResponse.ShowLowerLimitLine)
					{
						lowerLimitMarkers = new PointMarker[frequencyResponse.LowerLimits.Count];
						int i = 0;
						foreach (KeyValuePair<int, double> pair in frequencyResponse.LowerLimits)
						{
							PointMarker pointMarker = chart.NewPointMarker(false, false, ContentAlignment.MiddleCenter);

							if (testSetup.TestType == HITTestTypes.FrequencyResponse)
								pointMarker.CoordinateSystem = mainCoordinates;
							else if (testSetup.TestType == HITTestTypes.InputOutput)
								pointMarker.CoordinateSystem = dataCoordinates;
							else
								pointMarker.CoordinateSystem = currentCoordinates;

							pointMarker.Position = new XYPoint(Convert.ToDouble(pair.Key), pair.Value);
							pointMarker.PointSize = 8;
							pointMarker.PointType = PointType.Triangle;

							chart.AddMarker(pointMarker);
							lowerLimitMarkers[i] = pointMarker;
							++i;
						}
					}

					break;

				// Same line-or-marker choice as above, applied to the noise setup's own upper and
				// lower tables, with curve4 and curve5 again holding the lines.
				case HITTestTypes.EquivalentInputNoise:
					TestSetupEquivalentInputNoise eqNoise = (TestSetupEquivalentInputNoise)testSetup;
					if (eqNoise.DisplayToleranceLimits && eqNoise.ShowUpperLimitLine)
					{
						curve4 = chart.NewCurve<LineCurve>();
						foreach (KeyValuePair<int, double> pair in eqNoise.UpperLimits)
							curve4.DataList.Add(new XYPoint(pair.Key, pair.Value));

						if (testSetup.TestType == HITTestTypes.FrequencyResponse)
							curve4.CoordinateSystem = mainCoordinates;
						else
							curve4.CoordinateSystem = dataCoordinates;

						chart.AddCurve(curve4);
					}
					else if (eqNoise.DisplayToleranceLimits && !eqNoise.ShowUpperLimitLine)
					{
						pointMarkers = new PointMarker[eqNoise.UpperLimits.Count];
						int i = 0;
						foreach (KeyValuePair<int, double> pair in eqNoise.UpperLimits)
						{
							PointMarker pointMarker = chart.NewPointMarker(false, false, ContentAlignment.MiddleCenter);

							if (testSetup.TestType == HITTestTypes.FrequencyResponse)
								pointMarker.CoordinateSystem = mainCoordinates;
							else
								pointMarker.CoordinateSystem = dataCoordinates;

							pointMarker.Position = new XYPoint(Convert.ToDouble(pair.Key), pair.Value);
							pointMarker.PointSize = 8;
							pointMarker.PointType = PointType.Triangle;

							chart.AddMarker(pointMarker);
							pointMarkers[i] = pointMarker;
							++i;
						}
					}

					if (eqNoise.DisplayToleranceLimits && eqNoise.ShowLowerLimitLine)
					{
						curve5 = chart.NewCurve<LineCurve>();
						foreach (KeyValuePair<int, double> pair in eqNoise.LowerLimits)
							curve5.DataList.Add(new XYPoint(pair.Key, pair.Value));

						if (testSetup.TestType == HITTestTypes.FrequencyResponse)
							curve5.CoordinateSystem = mainCoordinates;
						else
							curve5.CoordinateSystem = dataCoordinates;

						chart.AddCurve(curve5);
					}
					else if (eqNoise.DisplayToleranceLimits && !eqNoise.ShowLowerLimitLine)
					{
						lowerLimitMarkers = new PointMarker[eqNoise.LowerLimits.Count];
						int i = 0;
						foreach (KeyValuePair<int, double> pair in eqNoise.LowerLimits)
						{
							PointMarker pointMarker = chart.NewPointMarker(false, false, ContentAlignment.MiddleCenter);

							if (testSetup.TestType == HITTestTypes.FrequencyResponse)
								pointMarker.CoordinateSystem = mainCoordinates;
							else
								pointMarker.CoordinateSystem = dataCoordinates;

							pointMarker.Position = new XYPoint(Convert.ToDouble(pair.Key), pair.Value);
							pointMarker.PointSize = 8;
							pointMarker.PointType = PointType.Triangle;

							chart.AddMarker(pointMarker);
							lowerLimitMarkers[i] = pointMarker;
							++i;
						}
					}

					break;
				// Harmonic distortion limits are always drawn as markers, never as a line: one
				// triangle per FrequencyLimit at (Frequency, PercentTHD) on the THD axes.
				case HITTestTypes.HarmonicDistortion:
					TestSetupHarmonicDistortion harmonicDistortion = (TestSetupHarmonicDistortion)testSetup;
					if (harmonicDistortion.DisplayToleranceLimits)
					{
						pointMarkers = new PointMarker[harmonicDistortion.FrequencyLimits.Count];
						int i = 0;
						foreach (FrequencyLimit limit in harmonicDistortion.FrequencyLimits)
						{
							PointMarker pointMarker = chart.NewPointMarker(false, false, ContentAlignment.MiddleCenter);
							pointMarker.CoordinateSystem = thdCoordinates;
							pointMarker.Position = new XYPoint(Convert.ToDouble(limit.Frequency), limit.PercentTHD);
							pointMarker.PointSize = 8;
							pointMarker.PointType = PointType.Triangle;

							chart.AddMarker(pointMarker);
							pointMarkers[i] = pointMarker;
							++i;
						}
					}

					break;

				// Uses the same FrequencyLimit fields as harmonic distortion, but places the
				// markers on additionalCoordinates.
				case HITTestTypes.IntermodulationDistortion:
					TestSetupIntermodulationDistortion intermodulationDistortion = (TestSetupIntermodulationDistortion)testSetup;
					if (intermodulationDistortion.DisplayToleranceLimits)
					{
						pointMarkers = new PointMarker[intermodulationDistortion.FrequencyLimits.Count];
						int i = 0;
						foreach (FrequencyLimit limit in intermodulationDistortion.FrequencyLimits)
						{
							PointMarker pointMarker = chart.NewPointMarker(false, false, ContentAlignment.MiddleCenter);
							pointMarker.CoordinateSystem = additionalCoordinates;
							pointMarker.Position = new XYPoint(Convert.ToDouble(limit.Frequency), limit.PercentTHD);
							pointMarker.PointSize = 8;
							pointMarker.PointType = PointType.Triangle;

							chart.AddMarker(pointMarker);
							pointMarkers[i] = pointMarker;
							++i;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Tints the filled curve for the ear now selected in mainLogic, then reapplies the current
		/// test logic and redraws. It does nothing while the control is hidden or before a filled
		/// curve exists.
		/// </summary>
		private void ApplyEarSideColor(EarSide currentEarSide)
		{
			if (!this.Visible)
				return;

			if (filledCurve == null)
				return;

			filledCurve.Color2 = Color.Transparent;
			// Left gives red, Both gives white, and any other side gives blue.
			Color color = mainLogic.CurrentEarSide == EarSide.Left ? Color.Red : Color.Blue;

			if(mainLogic.CurrentEarSide == EarSide.Both)
			{
				color = Color.White;
			}
			// An alpha of 30 out of 255 leaves the fill about 12% opaque; for the left ear the
			// colour becomes ARGB(30, 255, 0, 0).
			filledCurve.Color = Color.FromArgb(30, color);

			SetTestLogic(mainLogic.SessionLogic.CurrentTestLogic);

			chart.UpdateUi();
			RefreshTestData();
		}

		/// <summary>
		/// Redraws the curve that belongs to one test, posting itself to the UI thread first if
		/// called from elsewhere.
		/// </summary>
		private void UpdateTestCurve(TestData testData)
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke returns at once; the update runs later on the control's thread.
				this.BeginInvoke(new UpdateTestCurveDelegate(UpdateTestCurve), new object[] {testData});
			}
			else
			{
				foreach (TestUI testUICurve in testUis)
				{
					// Only the first wrapper whose TestData matches by == is updated.
					if (testUICurve.TestData == testData)
					{
						// The lock on the wrapper keeps UpdateCurve apart from any other code that
						// locks the same TestUI object.
						lock (testUICurve)
						{
							testUICurve.UpdateCurve();
						}
						break;
					}
				}
			}
		}

		private void DoNothing()
		{
		}

		/// <summary>
		/// Adds a wrapper for a newly created test, but only in combined screen mode or when the
		/// current data set already holds that test. Otherwise the test gets no curve here.
		/// </summary>
		private void AddTestCurve(HITTestTypes x, TestData testData)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TestCreatedDelegate(AddTestCurve), new object[] { x, testData });
			}
			else
			{
				testInformations.Text = string.Empty;

				if (mainLogic.SessionLogic.CombinedScreen ||
					testLogic.TestDataSet.HasData(testData))
				{
					this.testUis.Add(CreateTestUI(testData));

					this.chart.UpdateUi();

					// A test that already has measurements becomes the highlighted one; an empty
					// test only sets the chart's input level to its value.
					if (testData.MeasurementData.Count > 0)
						HighlightTestData(testLogic.TestDataSet.CurrentTest);
					else
						chart.InputlevelValue = testData.InputLevel;
				}
			}
		}

		/// <summary>
		/// Keeps a finished curve on screen and starts a new wrapper for the running test.
		/// </summary>
		private void FreezeTestCurve(TestData actualTestData)
		{
			if (this.InvokeRequired)
				this.BeginInvoke(new FreezeCurveDelegate(FreezeTestCurve), new object[] { actualTestData });
			else
			{
				foreach (TestUI testUICurve in this.testUis)
				{
					// Existing wrappers are recoloured before the new one is added, so the new
					// curve keeps its own colour.
					testUICurve.UpdateColor();
				}

				this.testUis.Add(CreateTestUI(actualTestData));
				this.chart.UpdateUi();
			}
		}

		/// <summary>
		/// Refreshes the information panel, then takes the given test's curves and label-marker
		/// handlers off the chart and drops its wrapper.
		/// </summary>
		private void RemoveTestCurve(TestData testData)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TestDeletedDelegate(RemoveTestCurve), new object[] { testData });
			}
			else
			{
				List<string> testInformation = new List<string>();
				List<string> testInformationLabel = new List<string>();

				// With no data left for the current ear the panel shows the general test
				// information; otherwise it shows the current test's curve details.
				if ((testLogic != null) &&
					!testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide))
				{
					testLogic.GetTestInformation(HITPrintTable.All, testInformation, testInformationLabel);
				}
				else if (testLogic != null)
				{
					testLogic.TestDataSet.CurrentTest.GetCurveInformation(testInformation, testInformationLabel);
				}

				ShowCurveInformation(testInformation, testInformationLabel);

				foreach (TestUI test in this.testUis)
				{
					if (test.TestData == testData)
					{
						// Percentiles are detached first, then the additional curves and finally
						// the main curve come off the chart.
						test.DettachPercentiles();
						Curve[] additionalCurves = test.GetAdditionalCurves();
						for (int i = 0; additionalCurves != null && i < additionalCurves.GetLength(0); ++i)
							chart.RemoveCurve(additionalCurves[i]);

						chart.RemoveCurve(test.TestCurve);

						// The exact runtime type is compared, so only LineCurve and BarCurve
						// themselves get their four marker handlers removed.
						if (test.TestCurve.GetType() == typeof(LineCurve))
						{
							((LineCurve)test.TestCurve).CurveTextMarker.MouseClicked -= new MarkerMouseClickedDelegate(ShowCurveContextMenu);
							((LineCurve)test.TestCurve).CurveTextMarker.MouseEnter -= new MarkerMouseEnter(ShowCurveTooltip);
							((LineCurve)test.TestCurve).CurveTextMarker.MouseLeave -= new MarkerMouseLeave(HideTooltipIfIdle);
							((LineCurve)test.TestCurve).CurveTextMarker.MarkerMoved -= new MarkerMovedDelegate(StoreLabelValue);
						}
						else if (test.TestCurve.GetType() == typeof(BarCurve))
						{
							((BarCurve)test.TestCurve).CurveTextMarker.MouseClicked -= new MarkerMouseClickedDelegate(ShowCurveContextMenu);
							((BarCurve)test.TestCurve).CurveTextMarker.MouseEnter -= new MarkerMouseEnter(ShowCurveTooltip);
							((BarCurve)test.TestCurve).CurveTextMarker.MouseLeave -= new MarkerMouseLeave(HideTooltipIfIdle);
							((BarCurve)test.TestCurve).CurveTextMarker.MarkerMoved -= new MarkerMovedDelegate(StoreLabelValue);
						}

						// The break right after Remove ends the foreach before the changed list is
						// enumerated again, which a List would reject with an exception.
						this.testUis.Remove(test);

						// Delta gain tests have their whole test logic reapplied after a removal.
						if (testLogic.TestSetup.TestType == HITTestTypes.DeltaGainMeasurement)
						{
							ApplyTestLogic(testLogic);
						}

						HighlightTestData(testLogic.TestDataSet.CurrentTest);

						chart.UpdateUi();

						if (updateCurveListHandler != null)
							updateCurveListHandler();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole display from the current test logic after tests were deleted; it does
		/// nothing without a test logic.
		/// </summary>
		private void RefreshAllTests()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TestsDeletedDelegate(RefreshAllTests), new object[] {});
			}
			else
			{
				if (testLogic == null)
					return;

				List<string> testInformation = new List<string>();
				List<string> testInformationLabel = new List<string>();

				if ((testLogic != null) &&
					!testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide))
				{
					testLogic.GetTestInformation(HITPrintTable.All, testInformation, testInformationLabel);
				}
				else
				{
					testLogic.TestDataSet.CurrentTest.GetCurveInformation(testInformation, testInformationLabel);
				}

				ShowCurveInformation(testInformation, testInformationLabel);

				// Subscriptions, test data, fill curves and titles are renewed before the chart
				// redraws. The test logic is applied and the curve list handler is notified only
				// after that.
				SubscribeCombinedTestLogics(testLogic.TestSetup.AllowCombinedScreenMode);

				RefreshTestData();
				RebuildFillCurves(testLogic.TestSetup.TestType);
				chart.TitleText = testLogic.TestSetup.TestName;
				UpdateTitle(testLogic.UsingCoupler);

				chart.UpdateUi();

				ApplyTestLogic(testLogic);

				if (updateCurveListHandler != null)
					updateCurveListHandler();
			}
		}

		/// <summary>
		/// Lets every wrapper finish its curve against the limit lines, then highlights the current
		/// test.
		/// </summary>
		private void OnMeasurementEnded(bool hasToleranceError)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MeasurementEndedDelagate(OnMeasurementEnded), new object[] { hasToleranceError });
			}
			else
			{
				foreach (TestUI testUICurve in this.testUis)
				{
					// curve5 (lower) is passed before curve4 (upper). Either can be null when that
					// limit is shown as markers or not at all.
					testUICurve.UpdateFinallyCurve(curve5, curve4);
				}

				HighlightTestData(testLogic.TestDataSet.CurrentTest);
			}
		}

		/// <summary>
		/// Updates the single-frequency curve3 and its text label while a measurement runs.
		/// </summary>
		private void RefreshSingleFrequencyCurve()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UpdateSingleFrequencyCurve(RefreshSingleFrequencyCurve), new object[] { });
			}
			else
			{
				if (curve3 == null)
					return;

				if (curve3.GetType() == typeof(BarCurve))
				{
					// Bar curves redraw on one call in five. With the counter at 0 the call draws
					// and the counter becomes 1; at 1 to 4 the call only counts and returns; at 5
					// it draws again.
					if (barUpdateCounter % 5 != 0)
					{
						++barUpdateCounter;
						return;
					}
					else
						++barUpdateCounter;
				}

				curve3.DataChanged();

				// Exact-type checks pick the two distortion logics, which rebuild three bars from
				// frequencyPoints instead of moving a label.
				if (testLogic.GetType() == typeof(HarmonicDistortionLogic) ||
					testLogic.GetType() == typeof(IntermodulationDistortionLogic))
				{
					try
					{
						// Locking frequencyPoints keeps other code that locks the same list from
						// changing it during the rebuild.
						lock (frequencyPoints)
						{

							// The bars are rebuilt only when exactly two points exist. Each bar
							// sits at X of point 0 and rises from 0 to its own value: point 0's Y
							// for curve2, point 1's X for curve3 and point 1's Y for curve1. Any
							// exception during this is caught and ignored.
							if (frequencyPoints.Count == 2)
							{
								((BarCurve)curve3).DataList.Clear();
								((BarCurve)curve2).DataList.Clear();
								((BarCurve)curve1).DataList.Clear();

								((BarCurve)curve3).DataList2.Clear();
								((BarCurve)curve2).DataList2.Clear();
								((BarCurve)curve1).DataList2.Clear();

								((BarCurve)curve2).DataList.Add(new XYPoint(frequencyPoints[0].X, 0));
								((BarCurve)curve2).DataList2.Add(new XYPoint(frequencyPoints[0].X, frequencyPoints[0].Y));

								((BarCurve)curve3).DataList.Add(new XYPoint(frequencyPoints[0].X, 0));
								((BarCurve)curve3).DataList2.Add(new XYPoint(frequencyPoints[0].X, frequencyPoints[1].X));

								((BarCurve)curve1).DataList.Add(new XYPoint(frequencyPoints[0].X, 0));
								((BarCurve)curve1).DataList2.Add(new XYPoint(frequencyPoints[0].X, frequencyPoints[1].Y));

								((BarCurve)curve3).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();
							}
						}
					}
					catch
					{
					}
				}
				else
				{
					// Other tests only set the label text and move the label above the curve.
					if (curve3.GetType() == typeof(BarCurve))
					{
						((BarCurve)curve3).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();

						// The label is placed above the first data point, 1 unit higher for wow
						// and flutter and 10 units higher otherwise; a first point (1000, 42) puts
						// it at (1000, 52) for the other tests.
						if (testLogic.TestSetup.TestType == HITTestTypes.WowAndFlutterMeasurement)
							((BarCurve)curve3).CurveTextMarker.Position = new XYPoint(curve3.DataList[0].X, curve3.DataList[0].Y + 1);
						else
							((BarCurve)curve3).CurveTextMarker.Position = new XYPoint(curve3.DataList[0].X, curve3.DataList[0].Y + 10);
					}
					else
					{
						((LineCurve)curve3).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();
						// The label goes to the first point past the test frequency, 10 above the
						// higher of that point and the one before it. With points (900, 3) and
						// (1100, 5) and a frequency of 1000, the label lands at (1100, 15). If the
						// first point is already past the frequency, max starts at 0, so negative
						// values still give a height of 10. If no point passes the frequency, the
						// label keeps its old position.
						double max = 0;
						lock (curve3.DataList)
							foreach (XYPoint point in curve3.DataList)
							{
								if (point.X > testLogic.Frequency)
								{
									max = Math.Max(max, point.Y);
									((LineCurve)curve3).CurveTextMarker.Position = new XYPoint(point.X, max + 10);
									break;
								}

								max = point.Y;
							}
					}
				}
			}
		}
	}
}
