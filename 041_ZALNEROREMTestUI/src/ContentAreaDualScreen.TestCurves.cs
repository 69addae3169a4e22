/*
 * Keeps the two charts of the dual-screen view in step with test data. Tests and measurement
 * groups are routed to primaryChart or leftChart, and each shown test gets a TestUI wrapper in
 * testUIs, which is created, refreshed and removed here. Event handlers that may fire off the UI
 * thread re-post themselves with BeginInvoke before touching controls. Fields shared across these
 * methods include testUIs, activeTestUI, lineCurve and the single-frequency pair curve and
 * barCurve with its selectedLevel counter. SetSingleFrequencyCurves(true, ...) must run first: it
 * creates curve and barCurve and subscribes OnSingleFrequencyCurveUpdate, and disabling
 * unsubscribes the handler and sets both curves back to null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ZALNERO.REM.MainLogic;
using ZALNERO.REM.TestData;
using ZenveNo.MelleFen;
using REMCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;
using RecdTestUi;

namespace ZALNERO.REM.TestUI
{
    public partial class ContentAreaDualScreen : UserControl, IContentClient, ICurveUpdates
    {
        /// <summary>
        /// Recolors the fill curves from mainLogic.CurrentEarSide, not from the earSide argument,
        /// then rebuilds every curve layer on both charts.
        /// </summary>
        private void ApplyEarSideColors(EarSide earSide)
        {
            // A hidden control skips the whole recolor and rebuild.
            if (!Visible)
                return;
            // Both fills use only their primary color, so the secondary color is cleared first.
            filledCurve.Color2 = Color.Transparent;
            secondFilledCurve.Color2 = Color.Transparent;
            // Ear color choice: Right gives red, Left gives blue, and Both gives white, because
            // the Both check runs last and overrides the blue.
            Color right = Color.Red;
            if (mainLogic.CurrentEarSide != EarSide.Right)
            {
                right = Color.Blue;
            }
            if (mainLogic.CurrentEarSide == EarSide.Both)
            {
                right = Color.White;
            }
            // For a loudness comparison the ear color moves to the second fill and the main fill
            // turns white; for other test types it is the other way round.
            bool isLoudnessComparison = testLogic.TestSetup.TestType == REMTestType.LoudnessCompairison;
            Color secondFillColor = (isLoudnessComparison ? right : Color.White);
            Color fillColor = (isLoudnessComparison ? Color.White : right);
            // An alpha of 30 out of 255 keeps the fills faint, so the curves drawn over them stay
            // readable.
            secondFilledCurve.Color = Color.FromArgb(30, secondFillColor);
            filledCurve.Color = Color.FromArgb(30, fillColor);
            // The current test logic is applied before the hearing, reference, test and target
            // curves are rebuilt, because those rebuilds read from it.
            ApplyTestLogic(mainLogic.SessionLogic.CurrentTestLogic);
            UpdateHearingCurves();
            UpdateReferenceCurves();
            leftChart.UpdateUi();
            primaryChart.UpdateUi();
            RebuildTestCharts();
            UpdateTargetCurves();
            UpdateSliderRange();
        }

        /// <summary>
        /// Redraws the curve of the TestUI whose TestData is this exact instance; matching is by
        /// reference, not by value.
        /// </summary>
        private void UpdateTestCurve(ZALNERO.REM.TestData.TestData testdata)
        {
            // Off the UI thread the call is queued and returns at once, so the caller does not
            // wait for the redraw.
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateTestCurveDelegate(UpdateTestCurve), testdata);
                return;
            }
            if (!Visible)
            {
                return;
            }
            foreach (TestUI item in testUIs)
            {
                if (item.TestData == testdata)
                {
                    object lockedItem = item;
                    // The TestUI object itself is the lock while its curve updates; the break
                    // inside try still runs finally, so the lock is always released.
                    Monitor.Enter(lockedItem);
                    try
                    {
                        item.UpdateCurve();
                        break;
                    }
                    finally
                    {
                        Monitor.Exit(lockedItem);
                    }
                }
            }
        }

        private void EmptyHandler()
        {
        }

        /// <summary>
        /// Adds a chart curve for a newly created test, but only for dual-screen test types that
        /// map to a chart.
        /// </summary>
        private void OnTestCreated(REMTestType testType, ZALNERO.REM.TestData.TestData testData)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TestCreatedDelegate(OnTestCreated), testType, testData);
                return;
            }
            if (!REMUtility.TestTypeIsInDualScreen(testType))
            {
                return;
            }
            AddTargetCurves(false);
            // The information panel is cleared on every accepted new test, even when the test ends
            // up not getting a curve.
            testInformationPanel.Text = "";
            REMChart chart = GetChartForTestType(testType);
            if (chart == null)
            {
                return;
            }
            // In combined-screen mode every test gets a curve. Otherwise the data set must hold
            // the test, and the test's ear must match the current ear, or the current ear must be
            // Both.
            if (mainLogic.SessionLogic.CombinedScreen || (testLogic.TestDataSet.HasData(testData) && (testData.EarSide == mainLogic.CurrentEarSide || mainLogic.CurrentEarSide == EarSide.Both)))
            {
                TestUI testUI = CreateTestUI(testData, chart);
                testUIs.Add(testUI);
                // A test that already has measurements is highlighted with its marker hidden; an
                // empty test only pushes its input level to the chart.
                if (testData.MeasurementData.Count > 0)
                {
                    HighlightTestData(testLogic.TestDataSet.CurrentTest);
                    testUI.CurveTextMarkerVisible = false;
                }
                else
                {
                    chart.InputlevelValue = testData.InputLevel;
                }
            }
        }

        /// <summary>
        /// Maps a test type to its chart: loudness comparison and AC go to primaryChart, the listed
        /// audiometric and fitting types go to leftChart, and any other type returns null, which
        /// callers treat as "no chart".
        /// </summary>
        private REMChart GetChartForTestType(REMTestType testType)
        {
            switch (testType)
            {
                case REMTestType.LoudnessCompairison:
                case REMTestType.AC:
                    return primaryChart;
                case REMTestType.BC:
                case REMTestType.HFSPL:
                case REMTestType.LFSPL:
                case REMTestType.RECD:
                case REMTestType.REIG:
                case REMTestType.SFSPL:
                case REMTestType.SRT:
                case REMTestType.SSPL:
                case REMTestType.UCL:
                case REMTestType.HearingThreshold:
                case REMTestType.ImmittanceAudiometry:
                case REMTestType.Sisi:
                case REMTestType.ComfortableLoudnessLevel:
                case REMTestType.UncomfortableLoudnessLevel:
                case REMTestType.AudiometerSpeechAudiometry:
                case REMTestType.SpeechInNoise:
                case REMTestType.LoudnessScaling:
                case REMTestType.TinnitusMatching:
                    return leftChart;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same routing as GetChartForTestType but by measurement group; a null result means the
        /// group has no chart in this view.
        /// </summary>
        private REMChart GetChartForGroup(MeasurementGroup group)
        {
            switch (group)
            {
                case MeasurementGroup.TimFTest:
                case MeasurementGroup.InputOutput:
                    return primaryChart;
                case MeasurementGroup.Response:
                case MeasurementGroup.Gain:
                case MeasurementGroup.ComfortTest:
                case MeasurementGroup.HearTest:
                    return leftChart;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Adds a frozen copy of a test as a further TestUI. The chart is chosen by the test's
        /// group, while the dual-screen check still uses its test type.
        /// </summary>
        private void AddFrozenCurve(ZALNERO.REM.TestData.TestData td)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new FreezeCurveDelegate(AddFrozenCurve), td);
                return;
            }
            if (REMUtility.TestTypeIsInDualScreen(td.Settings.TestType))
            {
                Chart chart = GetChartForGroup(td.TestGroup());
                if (chart != null)
                {
                    testUIs.Add(CreateTestUI(td, chart));
                    // Target curves are redrawn after the frozen curve is added so they stay in
                    // step with the new curve.
                    UpdateTargetCurves();
                }
            }
        }

        /// <summary>
        /// Marker clicks are ignored while a test is running. Otherwise the click selects an
        /// uncomfortable-loudness curve whose coupler-curve marker is the sender, and a right click
        /// offers a delete menu.
        /// </summary>
        private void OnCurveMarkerMouseDown(object sender, MouseEventArgs mouseEventArgs)
        {
            if (runningState != TestRunningState.Running)
            {
                // With no active curve, every UCL TestUI whose curve is exactly a LineCurve is
                // checked; if several match, the last one in testUIs wins.
                if (activeTestUI == null)
                {
                    foreach (TestUI testUI in testUIs)
                    {
                        if (testUI.TestData.Settings.TestType == REMTestType.UncomfortableLoudnessLevel && testUI.TestCurve.GetType() == typeof(LineCurve) && ((LineCurve)((RecdCurveView)testUI).GetCouplerCurve()).CurveTextMarker == sender)
                            activeTestUI = testUI;
                    }
                }
                // When an active curve exists but the click came from another marker, the same
                // search runs again to switch activeTestUI to the clicked curve.
                if (activeTestUI != null && ((LineCurve)activeTestUI.TestCurve).CurveTextMarker != sender)
                {
                    foreach (TestUI testUI2 in testUIs)
                    {
                        if (testUI2.TestData.Settings.TestType == REMTestType.UncomfortableLoudnessLevel && testUI2.TestCurve.GetType() == typeof(LineCurve) && ((LineCurve)((RecdCurveView)testUI2).GetCouplerCurve()).CurveTextMarker == sender)
                            activeTestUI = testUI2;
                    }
                }
                leftChart.UpdateUi();
                // In combined-screen mode the session's current test logic follows the selected
                // curve, so later actions apply to that test.
                if (mainLogic.SessionLogic.CombinedScreen && activeTestUI != null)
                {
                    mainLogic.SessionLogic.CurrentTestLogic = mainLogic.SessionLogic.GetLogicForTestData(activeTestUI.TestData);
                }
                if (mouseEventArgs.Button == MouseButtons.Right)
                {
                    // The menu's single Delete entry is wired to OnDeleteCouplerCurveClick and
                    // opens at the mouse position.
                    ContextMenu contextMenu = new ContextMenu();
                    MenuItem menuItem = new MenuItem(REMCommon.Properties.Resource.textDelete);
                    menuItem.Click += OnDeleteCouplerCurveClick;
                    contextMenu.MenuItems.Add(menuItem);
                    contextMenu.Show(this, mouseEventArgs.Location);
                }
            }
        }

        /// <summary>
        /// Removes every trace of a deleted test: its percentiles, its main and extra curves on
        /// both charts, and its marker event handlers.
        /// </summary>
        private void OnTestDeleted(ZALNERO.REM.TestData.TestData testdata)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TestDeletedDelegate(OnTestDeleted), testdata);
                return;
            }
            // The loop stops with break right after Remove, so enumeration never continues over
            // the changed collection.
            foreach (TestUI item in testUIs)
            {
                if (item.TestData != testdata)
                {
                    continue;
                }
                item.DettachPercentiles();
                Curve[] additionalCurves = item.GetAdditionalCurves();
                // The bound check also covers a null array, so a TestUI without extra curves skips
                // this loop.
                for (int i = 0; additionalCurves != null && i < additionalCurves.GetLength(0); i++)
                {
                    // Each curve is removed from both charts because either chart may hold it.
                    leftChart.RemoveCurve(additionalCurves[i]);
                    primaryChart.RemoveCurve(additionalCurves[i]);
                }
                leftChart.RemoveCurve(item.TestCurve);
                primaryChart.RemoveCurve(item.TestCurve);
                DetachMarkerEvents(item.TestCurve);
                Curve[] curvesToDetach = item.GetAdditionalCurves();
                // A null array is replaced by an empty one so the foreach does not fail.
                foreach (Curve additionalCurve in curvesToDetach ?? new Curve[0])
                {
                    DetachMarkerEvents(additionalCurve);
                }
                testUIs.Remove(item);
                // The highlight moves to the data set's current test, since the removed curve may
                // have been the highlighted one.
                HighlightTestData(testLogic.TestDataSet.CurrentTest);
                leftChart.UpdateUi();
                primaryChart.UpdateUi();
                if (updateCurveListHandler != null)
                {
                    updateCurveListHandler();
                }
                break;
            }
        }

        private void RefreshTestDisplay()
        {
            // Curve information is shown only when data exists for the current ear. A null
            // testLogic skips the chart refresh after this block.
            if (testLogic == null || testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide))
            {
                if (testLogic != null && testLogic.TestDataSet.CurrentTest != null)
                {
                    List<string> labels = new List<string>();
                    List<string> values = new List<string>();
                    testLogic.TestDataSet.CurrentTest.GetCurveInformation(labels, values);
                    ShowCurveInformation(labels, values);
                }
            }
            // A null testLogic, or a group with no chart, skips the whole chart refresh below.
            Chart chart = testLogic == null ? null : GetChartForGroup(testLogic.TestGroup());
            if (chart != null)
            {
                // The combined-screen layout is settled first, then the test and target curves are
                // rebuilt on it, and only then are the title and fills set.
                RefreshCombinedScreen(testLogic.TestSetup.AllowCombinedScreenMode);
                RebuildTestCharts();
                UpdateTargetCurves();
                ResetFillCurves(testLogic.TestGroup());
                chart.TitleText = testLogic.TestSetup.TestName;
                chart.UpdateUi();
                if (updateCurveListHandler != null)
                {
                    updateCurveListHandler();
                }
            }
        }

        /// <summary>
        /// After a measurement ends, markers are hidden, targets, highlight and input level are
        /// refreshed, and the active curve's marker position is stored back into the data.
        /// </summary>
        private void OnMeasurementEnded()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MeasurementEndedDelagate(OnMeasurementEnded));
                return;
            }
            foreach (TestUI item in testUIs)
            {
                item.CurveTextMarkerVisible = false;
            }
            UpdateTargetCurves();
            HighlightTestData(testLogic.TestDataSet.CurrentTest);
            UpdateInputLevelDisplay();
            if (activeTestUI == null)
            {
                return;
            }
            // With the label option checked, the main curve's marker position becomes the current
            // test's LabelCoordinates. Otherwise, for tests that support gain data, the gain
            // curve's marker position is stored instead.
            if (labelRadioButton.Checked)
            {
                LineCurve lineCurve = (LineCurve)activeTestUI.TestCurve;
                testLogic.TestDataSet.CurrentTest.LabelCoordinates = lineCurve.CurveTextMarker.Position;
            }
            else if (activeTestUI.TestData is ISupportsGainData supportsGainData)
            {
                LineCurve gainLineCurve = (LineCurve)activeTestUI.GainCurve;
                // The gain curve may be absent, in which case no gain label position is stored.
                if (gainLineCurve != null)
                {
                    supportsGainData.LabelGainCoordinates = gainLineCurve.CurveTextMarker.Position;
                }
            }
        }

        /// <summary>
        /// Shows, updates or removes the red upper-limit curve on leftChart; e selects show (true)
        /// or remove (false), and lineCurve holds the single instance between calls.
        /// </summary>
        private void UpdateUpperControlLimit(bool e, List<XYPoint> UCLCurve)
        {
            // Removing also sets lineCurve to null, so the next show builds a fresh curve.
            if (!e)
            {
                if (lineCurve != null)
                    leftChart.RemoveCurve(lineCurve);
                leftChart.UpdateUi();
                lineCurve = null;
                return;
            }
            // The first show creates the curve in the coordinate system of the current test's
            // group; later calls only swap its data.
            if (lineCurve == null)
            {
                lineCurve = leftChart.NewCurve<LineCurve>();
                lineCurve.CoordinateSystem = GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestGroup());
                lineCurve.DataList = UCLCurve;
                // Data is stored in SPL; in HL mode it is converted after it has been assigned, on
                // both the create and the update path.
                if (IsHlModeActive())
                {
                    lineCurve.DataList = ConvertSplToHl(lineCurve.DataList);
                }
                lineCurve.Color = Color.Red;
                leftChart.AddCurve(lineCurve);
            }
            else
            {
                lineCurve.DataList = UCLCurve;
                if (IsHlModeActive())
                {
                    lineCurve.DataList = ConvertSplToHl(lineCurve.DataList);
                }
            }
            leftChart.UpdateUi();
        }

        /// <summary>
        /// Pushes the latest single-frequency input and output into the live curve on leftChart and
        /// the single bar on primaryChart.
        /// </summary>
        private void OnSingleFrequencyCurveUpdate()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateSingleFrequencyCurve(OnSingleFrequencyCurveUpdate));
                return;
            }
            // No live curve means single-frequency mode is off, so the update is dropped.
            if (curve == null)
            {
                return;
            }
            if (curve.GetType() == typeof(BarCurve))
            {
                // Bar curves only redraw on every fifth call. selectedLevel is reset to 0 when the
                // mode is enabled, so calls seeing 0, 5, 10 and so on go through, and calls seeing
                // 1 to 4 only count up and return.
                if (selectedLevel % 5 != 0)
                {
                    selectedLevel++;
                    return;
                }
                selectedLevel++;
            }
            if (curve.GetType() == typeof(BarCurve))
            {
                if (curveRadioButton.Checked)
                {
                    // In curve (gain) mode the bar shows output minus input at the first point;
                    // for example, output 85 and input 60 give a bar height of 25 with its marker
                    // at 25 + 13 = 38.
                    XYPoint xYPoint = new XYPoint(testLogic.SingleFrequencyOutput[0].X, testLogic.SingleFrequencyOutput[0].Y - testLogic.SingleFrequencyInput[0].Y);
                    curve.DataList[0] = xYPoint;
                    ((BarCurve)curve).CurveTextMarker.AutoMarkerPosition = false;
                    ((BarCurve)curve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText(true);
                    ((BarCurve)curve).CurveTextMarker.Position = new XYPoint(curve.DataList[0].X, curve.DataList[0].Y + 13.0);
                    ((BarCurve)curve).TextMarkerVisible = true;
                    curve.DataChanged();
                }
                else
                {
                    curve.DataChanged();
                    ((BarCurve)curve).CurveTextMarker.AutoMarkerPosition = false;
                    ((BarCurve)curve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText(false);
                    ((BarCurve)curve).CurveTextMarker.Position = new XYPoint(curve.DataList[0].X, curve.DataList[0].Y + 13.0);
                }
            }
            else
            {
                if (curveRadioButton.Checked)
                {
                    // The gain curve pairs input and output points by index, so
                    // SingleFrequencyOutput needs at least as many points as SingleFrequencyInput.
                    IList<XYPoint> gainPoints = new List<XYPoint>();
                    int outputIndex = 0;
                    XYPoint[] singleFrequencyInput = testLogic.SingleFrequencyInput;
                    foreach (XYPoint inputPoint in singleFrequencyInput)
                    {
                        gainPoints.Add(new XYPoint(inputPoint.X, testLogic.SingleFrequencyOutput[outputIndex].Y - inputPoint.Y));
                        outputIndex++;
                    }
                    curve.DataList = gainPoints;
                    ((LineCurve)curve).CurveTextMarker.AutoMarkerPosition = false;
                    ((LineCurve)curve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText(true);
                    ((LineCurve)curve).CurveTextMarker.Position = new XYPoint(testLogic.SingleFrequencyFrequencyLevel, testLogic.SingleFrequencyOutputLevel - testLogic.SingleFrequencyIntputLevel + 20);
                }
                else
                {
                    ((LineCurve)curve).CurveTextMarker.AutoMarkerPosition = false;
                    ((LineCurve)curve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText(false);
                    ((LineCurve)curve).CurveTextMarker.Position = new XYPoint(testLogic.SingleFrequencyFrequencyLevel, testLogic.SingleFrequencyOutputLevel + 20);
                }
                curve.DataChanged();
            }
            // The primaryChart bar is placed at the input level on the x axis, with gain or output
            // as its height depending on the bar option. Writing to DataList[0] relies on the one
            // point created when the mode was enabled.
            if (barRadioButton.Checked)
            {
                // Example: input 60 and output 85 put the bar at (60, 25), with its marker at (60,
                // 38).
                XYPoint gainPoint = new XYPoint(testLogic.SingleFrequencyIntputLevel, testLogic.SingleFrequencyOutputLevel - testLogic.SingleFrequencyIntputLevel);
                barCurve.DataList[0] = gainPoint;
                barCurve.CurveTextMarker.AutoMarkerPosition = false;
                barCurve.CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText(true);
                barCurve.CurveTextMarker.Position = new XYPoint(barCurve.DataList[0].X, barCurve.DataList[0].Y + 13.0);
                barCurve.TextMarkerVisible = true;
                barCurve.DataChanged();
            }
            else
            {
                XYPoint outputPoint = new XYPoint(testLogic.SingleFrequencyIntputLevel, testLogic.SingleFrequencyOutputLevel);
                barCurve.DataList[0] = outputPoint;
                barCurve.CurveTextMarker.AutoMarkerPosition = false;
                barCurve.CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText(false);
                barCurve.CurveTextMarker.Position = new XYPoint(barCurve.DataList[0].X, barCurve.DataList[0].Y + 13.0);
                barCurve.TextMarkerVisible = true;
                barCurve.DataChanged();
            }
        }

        /// <summary>
        /// Turns single-frequency display on or off. Enabling subscribes to the test logic's update
        /// event and builds a line or bar curve on leftChart plus a bar on primaryChart; disabling
        /// reverses all of this.
        /// </summary>
        private void SetSingleFrequencyCurves(bool enable, bool isLineCurve, List<XYPoint> input, List<XYPoint> output)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SingleFrequencyDelegate(SetSingleFrequencyCurves), enable, isLineCurve, input, output);
                return;
            }
            if (enable)
            {
                testLogic.UpdateSingleFrequencyCurveEvent += OnSingleFrequencyCurveUpdate;
                // The throttle counter restarts at 0 so the first bar update after enabling is
                // drawn.
                selectedLevel = 0;
                if (isLineCurve)
                {
                    curve = leftChart.NewCurve<LineCurve>();
                }
                else
                {
                    curve = leftChart.NewCurve<BarCurve>();
                }
                curve.CoordinateSystem = leftCoordinateSystem;
                curve.DataList = output;
                if (IsHlModeActive())
                {
                    curve.DataList = ConvertSplToHl(curve.DataList);
                }
                Color color = Color.Red;
                // A Left ear uses the test's left color; Right and Both both use the right color.
                color = mainLogic.CurrentEarSide != EarSide.Left ? Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorRight) : Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorLeft);
                curve.Color = color;
                if (isLineCurve)
                {
                    ((LineCurve)curve).LineWidth = 3f;
                }
                else
                {
                    ((BarCurve)curve).BarWidth = 3;
                }
                leftChart.AddCurve(curve);
                if (isLineCurve)
                {
                    ((LineCurve)curve).TextMarkerVisible = true;
                }
                else
                {
                    ((BarCurve)curve).TextMarkerVisible = true;
                }
                curve.DataChanged();
                // The primary bar starts with one (0,0) point so that later updates can overwrite
                // DataList[0] without adding a point.
                barCurve = primaryChart.NewCurve<BarCurve>();
                barCurve.CoordinateSystem = primaryCoordinates;
                barCurve.Color = color;
                barCurve.BarWidth = 3;
                primaryChart.AddCurve(barCurve);
                barCurve.DataList = new XYPoint[]
                {
                    new XYPoint(0.0, 0.0)
                };
                barCurve.DataChanged();
            }
            else
            {
                // Unsubscribing comes first so no queued update can run against the curves as they
                // are removed and set to null.
                testLogic.UpdateSingleFrequencyCurveEvent -= OnSingleFrequencyCurveUpdate;
                leftChart.RemoveCurve(curve);
                primaryChart.RemoveCurve(barCurve);
                leftChart.UpdateUi();
                primaryChart.UpdateUi();
                curve = null;
                barCurve = null;
                // The frequency level is reapplied after the single-frequency curves are gone.
                SetSingleFrequencyLevel(testLogic.SingleFrequencyFrequencyLevel);
            }
        }
    }
}
