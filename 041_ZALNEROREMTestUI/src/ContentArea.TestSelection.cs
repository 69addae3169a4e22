/*
 * Manages which tests are drawn on the chart, which one is emphasised, where the hover crosshair
 * and its label sit, and which TestLogic instances this control listens to. SetActiveTest switches
 * the active logic. It detaches the old logic's handlers, attaches the new ones, and finally calls
 * UpdateCombinedScreen, which rebuilds the list of sibling logics and redraws through
 * UpdateCurves2. The highlight methods share testUIs, targetCurves and currentTestUI. They always
 * clear every test's highlight before marking one. UpdateHoverMarker later reads currentTestUI to
 * decide whether the crosshair follows the mouse freely or snaps to the highlighted curve.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI;
using ZALNERO.REM.TestData;
using REMCommon;
using ZenveNoControls;
using RecdTestUi;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// Content Area of the Main Form
    /// </summary>
    public partial class ContentArea : UserControl, IContentClient, ICurveUpdates
    {
        /// <summary>
        /// Property to get the inputlevelvalue
        /// </summary>
        private int InputLevel
        {
            // Read from the chart on every access rather than cached, so it always reflects the
            // chart's current input level value.
            get { return chart.InputlevelValue; }
        }

        #region Members

        /// <summary>
        /// Clear all existing TestUi objects from chart
        /// </summary>
        private void ClearTestCurves()
        {
            // Each test UI is fully taken off the chart and its marker handlers removed, so
            // discarded curves no longer call back into this control.
            foreach (TestUI test in testUIs)
            {
                test.DettachPercentiles();

                // GetAdditionalCurves is called again on every pass of the loop, and each returned
                // curve is removed from the chart.
                for (int i = 0; i < test.GetAdditionalCurves().Length; i++)
                    chart.RemoveCurve(test.GetAdditionalCurves()[i]);

                chart.RemoveCurve(test.TestCurve);

                // This is an exact type comparison, so a curve whose type only derives from
                // LineCurve keeps its marker handlers.
                if(test.TestCurve.GetType() == typeof(LineCurve))
                {
                    ((LineCurve)test.TestCurve).CurveTextMarker.MouseClicked -= ShowCurveMenu;
                    ((LineCurve)test.TestCurve).CurveTextMarker.MouseEnter -= ShowCurveToolTip;
                    ((LineCurve)test.TestCurve).CurveTextMarker.MouseLeave -= HideToolTipOnLeave;

                    // Only RECD tests carry a coupler curve; the view is cast to RecdCurveView to
                    // reach it, and a null result means there is no coupler curve to detach.
                    if (test.TestData.Settings.TestType == REMTestType.RECD)
                    {
                        var dataCurve = ((RecdCurveView)test).GetCouplerCurve();

                        if (dataCurve != null)
                            ((LineCurve)dataCurve).CurveTextMarker.MouseClicked -= OnMarkerMouseClicked;
                    }
                }
            }

            // The curve manager and testUIs are emptied only after the chart removals above, so
            // later highlight loops never see stale test UIs.
            curveManager.ClearCurves();

            testUIs.Clear();
        }

        /// <summary>
        /// Remove the target curves from the chart
        /// </summary>
        private void ClearAdditionalCurves()
        {
            // Every target curve loses its menu handler before leaving the chart; the list is then
            // emptied so HighlightTargetCurves works only on curves still shown.
            foreach (LineCurve line in targetCurves)
            {
                line.CurveTextMarker.MouseClicked -= ShowTargetMenu;
                chart.RemoveCurve(line);
            }

            targetCurves.Clear();
        }
        
        /// <summary>
        /// TestUI changed Position,highlighting
        /// </summary>
        /// <param name="selectedTest"></param>
        private void HighlightTestData(TestData.TestData selectedTest)
        {
            // All tests are first un-highlighted and unmarked, and their Y axis units are
            // re-applied, so at most the matched test stays emphasised.
            foreach (TestUI testUi in testUIs)
            {
                testUi.HighlightCurve = false;
                testUi.TestCurve.CoordinateSystem.Marked = false;
                SetYAxisUnits(testUi.TestCurve.CoordinateSystem);
            }

            // With no selection, the Y axis units come from the coordinate system chosen for the
            // active logic's test group. Clearing currentTestUI puts the hover marker into
            // free-crosshair mode.
            if (selectedTest == null)
            {
                SetYAxisUnits(SelectCoordinateSystem(testLogic.TestGroup()));
                currentTestUI = null;
                return;
            }
            
            foreach (TestUI test in testUIs)
            {
                // Tests are matched with ==. If several UIs share the same TestData, each one is
                // highlighted and currentTestUI ends up as the last match.
                if (test.TestData == selectedTest)
                {
                    test.HighlightCurve = true;
                    HighlightTargetCurves(test.TestData);
                    test.TestCurve.CoordinateSystem.Marked = false;
                    SetYAxisUnits(test.TestCurve.CoordinateSystem);

                    currentTestUI = test;

                    var info1 = new List<string>();
                    var info2 = new List<string>();
                    // GetCurveInformation fills the two lists that UpdateInformations then shows
                    // in the information panel.
                    selectedTest.GetCurveInformation(info1, info2);
                    UpdateInformations(info1, info2);

                    // Measurement uncertainty is hidden whenever the selected session is not the
                    // current session.
                    testInformations.HideMeasurementUncertainty(!mainLogic.SessionManager.SelectedSession.IsCurrentSession);
                }
            }
        }

        /// <summary>
        /// Highlights one additional curve of a test after resetting all tests. Unlike
        /// HighlightTest, it leaves the target curve widths and the information panel as they are.
        /// currentTestUI is assigned even when testUi is null.
        /// </summary>
        private void HighlightAdditionalCurve(TestUI testUi, Curve curve)
        {
            foreach (TestUI test in testUIs)
            {
                test.HighlightCurve = false;
                test.TestCurve.CoordinateSystem.Marked = false;
                SetYAxisUnits(test.TestCurve.CoordinateSystem);
            }

            if (testUi != null)
            {
                testUi.HighlightAdditionalCurve(curve, true);
                SetYAxisUnits(testUi.TestCurve.CoordinateSystem);
            }
            currentTestUI = testUi;
        }

        
        /// <summary>
        /// Change the highlighting of a test Ui
        /// </summary>
        private void HighlightTest(TestUI testUi)
        {
            // Does the same as HighlightTestData, but is handed the TestUI directly instead of
            // searching testUIs for it. A null argument only clears the highlights and
            // currentTestUI.
            foreach (TestUI test in testUIs)
            {
                test.HighlightCurve = false;
                test.TestCurve.CoordinateSystem.Marked = false;
                SetYAxisUnits(test.TestCurve.CoordinateSystem);
            }

            if (testUi != null)
            {
                testUi.HighlightCurve = true;
                HighlightTargetCurves(testUi.TestData);
                testUi.TestCurve.CoordinateSystem.Marked = false;
                SetYAxisUnits(testUi.TestCurve.CoordinateSystem);

                var info1 = new List<string>();
                var info2 = new List<string>();
                testUi.TestData.GetCurveInformation(info1, info2);
                UpdateInformations(info1, info2);

                testInformations.HideMeasurementUncertainty(!mainLogic.SessionManager.SelectedSession.IsCurrentSession);
            }

            currentTestUI = testUi;
        }

        /// <summary>
        /// Emphasize the target curves that match the test
        /// </summary>
        /// <param name="test"></param>
        private void HighlightTargetCurves(TestData.TestData test)
        {
            // Every target curve is first reset to width 1. Only targets matching the test's ear
            // side, input level and test type are then widened to 3. For example, a left-ear test
            // at input level 65 widens only left-ear targets at 65 of the same type.
            foreach (LineCurve line in targetCurves)
                line.LineWidth = 1;

            foreach (TargetData targetData in mainLogic.SessionLogic.GetTargetDataToShow())
            {
                if (targetData.EarSide == test.EarSide && targetData.InputLevel == test.InputLevel && targetData.TestType == test.Settings.TestType)
                {
                    foreach (LineCurve line in targetCurves)
                    {
                        // A line is linked to its target by reference equality between its
                        // DataList and the target's TargetDataList.
                        if (line.DataList == targetData.TargetDataList)
                            line.LineWidth = 3;
                    }
                }
            }
        }

        /// <summary>
        /// Change Position of horizontal and vertical
        /// </summary>
        /// <param name="screenPoint"></param>
        private void UpdateHoverMarker(Point screenPoint)
        {
            // Free mode is used when there is no current test, when the test has no measurement
            // data, or when no curve is highlighted; otherwise the crosshair snaps to the
            // highlighted curve.
            if ((currentTestUI == null) || (currentTestUI.TestData.MeasurementData.Count <= 0) || currentTestUI.HighlightedCurve == null)
            {
                // The screen point is converted into data coordinates of the background curve's
                // coordinate system.
                var left = backgroundCurve.CoordinateSystem.FromScreen(screenPoint);

                crosshairXCurve.CoordinateSystem = backgroundCurve.CoordinateSystem;
                crosshairYCurve.CoordinateSystem = backgroundCurve.CoordinateSystem;

                var values = new List<XYPoint>();

                // A point outside the plot returns early without touching the crosshair, so the
                // crosshair stays at its last position.
                if (left.X < crosshairXCurve.CoordinateSystem.XAxis.Min)
                    return;
                if (left.X > crosshairXCurve.CoordinateSystem.XAxis.Max)
                    return;
                // With a reversed Y axis the accepted band is Max to Min, so the comparisons
                // against Min and Max swap roles.
                if (chart.GetReverseYAxis())
                {
                    if (left.Y > crosshairXCurve.CoordinateSystem.YAxis.Min) 
                        return;
                    if (left.Y < crosshairXCurve.CoordinateSystem.YAxis.Max)
                        return;
                }
                else
                {
                    if (left.Y < crosshairXCurve.CoordinateSystem.YAxis.Min) 
                        return;
                    if (left.Y > crosshairXCurve.CoordinateSystem.YAxis.Max)
                        return;
                }

                // crosshairYCurve receives the vertical line at the cursor X, spanning the full Y
                // axis; crosshairXCurve below receives the horizontal line across the X axis.
                values.Add(new XYPoint(left.X, crosshairXCurve.CoordinateSystem.YAxis.Min));
                values.Add(new XYPoint(left.X, crosshairXCurve.CoordinateSystem.YAxis.Max));

                crosshairYCurve.DataList = values;

                values = new List<XYPoint>();
                values.Add(new XYPoint(backgroundCurve.CoordinateSystem.XAxis.Min, left.Y));
                values.Add(new XYPoint(backgroundCurve.CoordinateSystem.XAxis.Max, left.Y));
                
                crosshairXCurve.DataList = values;

                // DataChanged is called only after both lists are replaced, so both lines refresh
                // together.
                crosshairXCurve.DataChanged();
                crosshairYCurve.DataChanged();

                //Marker
                var textPosition = backgroundCurve.CoordinateSystem.FromScreen(new Point(screenPoint.X + 20, screenPoint.Y - 20));

                // The label normally sits 20 px to the right of the cursor and 20 px above it.
                int xPos = screenPoint.X + 20;
                int yPos = screenPoint.Y - 20;
                var textSize = crosshairLabel.TextBoxSize;

                // If the label would cross the right edge, it flips to the cursor's left. For
                // example, with cursor X 500, width 80 and the right edge at 560, 600 > 560, so
                // the anchor moves to X 400.
                if (textSize.Width + backgroundCurve.CoordinateSystem.ToScreen(textPosition).X > backgroundCurve.CoordinateSystem.ToScreen(new XYPoint(backgroundCurve.CoordinateSystem.XAxis.Max, 0)).X)
                {
                    textPosition = backgroundCurve.CoordinateSystem.FromScreen(new Point(screenPoint.X - (20+textSize.Width), yPos));
                }

                var anchorInscreen = backgroundCurve.CoordinateSystem.ToScreen(textPosition);
                // If the label's top would rise above the screen Y of YAxis.Max, it moves below
                // the cursor (Y + height + 20) and the right-edge check is repeated for that new
                // position.
                if ((anchorInscreen.Y - textSize.Height) < backgroundCurve.CoordinateSystem.ToScreen(new XYPoint(0, backgroundCurve.CoordinateSystem.YAxis.Max)).Y)
                {
                    textPosition = backgroundCurve.CoordinateSystem.FromScreen(new Point(xPos, screenPoint.Y+textSize.Height+20));
                    yPos = screenPoint.Y+textSize.Height+20;
                    if (textSize.Width + backgroundCurve.CoordinateSystem.ToScreen(textPosition).X > backgroundCurve.CoordinateSystem.ToScreen(new XYPoint(backgroundCurve.CoordinateSystem.XAxis.Max, 0)).X)
                    {
                        textPosition = backgroundCurve.CoordinateSystem.FromScreen(new Point(screenPoint.X - (20 + textSize.Width), yPos));
                    }
                }
                crosshairLabel.Position = textPosition;
                // The text is formatted from the label's own coordinate system and the converted
                // data point.
                crosshairLabel.Text = FormatAxisLabel(crosshairLabel.CoordinateSystem, left);
            }

            else
            {
                // The position is taken on the highlighted curve at the cursor X, so the crosshair
                // follows the curve's value instead of the mouse Y. This branch checks only the Y
                // range.
                var left = chart.GetCurvePosition(currentTestUI.HighlightedCurve, screenPoint.X);
                
                // Both crosshair lines use the highlighted curve's coordinate system, while the
                // horizontal line still spans the background curve's X range.
                crosshairXCurve.CoordinateSystem = currentTestUI.HighlightedCurve.CoordinateSystem;
                crosshairYCurve.CoordinateSystem = currentTestUI.HighlightedCurve.CoordinateSystem;

                var values = new List<XYPoint>();

                
                if (chart.GetReverseYAxis())
                {
                    if (left.Y > crosshairXCurve.CoordinateSystem.YAxis.Min)
                        return;
                    if (left.Y < crosshairXCurve.CoordinateSystem.YAxis.Max)
                        return;
                }
                else
                {
                    if (left.Y < crosshairXCurve.CoordinateSystem.YAxis.Min)
                        return;
                    if (left.Y > crosshairXCurve.CoordinateSystem.YAxis.Max)
                        return;
                }
                
                values.Add(new XYPoint(left.X, crosshairXCurve.CoordinateSystem.YAxis.Min));
                values.Add(new XYPoint(left.X, crosshairXCurve.CoordinateSystem.YAxis.Max));

                crosshairYCurve.DataList = values;

                values = new List<XYPoint>();
                values.Add(new XYPoint(backgroundCurve.CoordinateSystem.XAxis.Min, left.Y));
                values.Add(new XYPoint(backgroundCurve.CoordinateSystem.XAxis.Max, left.Y));
                
                crosshairXCurve.DataList = values;

                crosshairXCurve.DataChanged();
                crosshairYCurve.DataChanged();

                //Marker
                var textPosition = currentTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(screenPoint.X + 20, screenPoint.Y - 20));

                int xPos = screenPoint.X + 20;
                int yPos = screenPoint.Y - 20;
                var textSize = crosshairLabel.TextBoxSize;

                if (textSize.Width + currentTestUI.HighlightedCurve.CoordinateSystem.ToScreen(textPosition).X > 
                    currentTestUI.HighlightedCurve.CoordinateSystem.ToScreen(new XYPoint(currentTestUI.HighlightedCurve.CoordinateSystem.XAxis.Max, 0)).X)
                {
                    textPosition = currentTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(screenPoint.X - (20 + textSize.Width), yPos));
                }

                var anchorInscreen = currentTestUI.HighlightedCurve.CoordinateSystem.ToScreen(textPosition);
                if ((anchorInscreen.Y - textSize.Height) < 
                    currentTestUI.HighlightedCurve.CoordinateSystem.ToScreen(new XYPoint(0, currentTestUI.HighlightedCurve.CoordinateSystem.YAxis.Max)).Y)
                {
                    textPosition = currentTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(xPos, screenPoint.Y + textSize.Height + 20));
                    yPos = screenPoint.Y+textSize.Height+20;
                    if (textSize.Width + currentTestUI.HighlightedCurve.CoordinateSystem.ToScreen(textPosition).X > 
                        currentTestUI.HighlightedCurve.CoordinateSystem.ToScreen(new XYPoint(currentTestUI.HighlightedCurve.CoordinateSystem.XAxis.Max, 0)).X)
                    {
                        textPosition = currentTestUI.HighlightedCurve.CoordinateSystem.FromScreen(new Point(screenPoint.X - (20 + textSize.Width), yPos));
                    }
                }
                crosshairLabel.Position = textPosition;
                crosshairLabel.Text = FormatAxisLabel(crosshairLabel.CoordinateSystem, left);

            }
        }
        #endregion

        #region private Members

        /// <summary>
        /// Remove Listener from the old testlogics with in multiple screen Modus
        /// </summary>
        private void UnsubscribeLogicEvents()
        {
            // Null entries and the active logic are skipped; the active logic's handlers are
            // managed separately in SetActiveTest.
            foreach (TestLogic testLogicToRemove in testLogics)
            {
                if (testLogicToRemove == null || testLogic == testLogicToRemove)
                    continue;
                testLogicToRemove.TestCreatedEvent -= OnTestCreated;
                testLogicToRemove.UpdateTestCurveEvent -= OnTestCurveUpdated;
                testLogicToRemove.TestDeletedEvent -= OnTestDeleted;
            }
        }
        
        /// <summary>
        /// Add / Remove Listener to the related testlogic for mulitple screen
        /// </summary>
        private void UpdateCombinedScreen(bool combinedScreenMode)
        {
            if (testLogic == null)
                return;

            // Set when any InputOutput logic in the combined screen shows gain values; this hides
            // the input level scroll bar.
            bool gainvalue = false;

            // Sibling logics are detached and the list cleared before it is rebuilt, so no logic
            // keeps duplicate handlers across calls.
            foreach (TestLogic logic in testLogics)
            {
                if (logic == testLogic)
                    continue;

                logic.TestCreatedEvent -= OnTestCreated;
                logic.UpdateTestCurveEvent -= OnTestCurveUpdated;
                logic.TestDeletedEvent -= OnTestDeleted;
            }

            testLogics.Clear();

            // Combined mode needs both the caller's request and the active setup's permission.
            // Otherwise testLogics stays empty.
            if (combinedScreenMode && (testLogic.TestSetup.AllowCombinedScreenMode))
            {
                testLogics = mainLogic.SessionLogic.GetTestLogicsForCombinedScreenIndex(testLogic.TestSetup.CombinedScreenIndex);

                foreach (TestLogic logicTest in testLogics)
                {
                    // An InputOutput logic with data for the current ear forces the input level.
                    if (logicTest.TestSetup.TestType == REMTestType.InputOutput)
                    {
                        if (logicTest.TestDataSet.HasData(mainLogic.CurrentEarSide))
                            inputLevelForced = true;

                        if (((TestSetupInputOutput)logicTest.TestSetup).ShowGainValues)
                            gainvalue = true;
                    }

                    // The returned list can contain the active logic itself, which is already
                    // subscribed in SetActiveTest, so it is skipped here to avoid duplicate
                    // handlers.
                    if (logicTest != testLogic)
                    {
                        logicTest.TestCreatedEvent += OnTestCreated;
                        logicTest.UpdateTestCurveEvent += OnTestCurveUpdated;
                        logicTest.TestDeletedEvent += OnTestDeleted;
                    }
                }
            }
    
    // When gain values are shown the scroll bar is hidden and inputLevelForced is left untouched;
    // otherwise both are decided by the active test type, as in SetActiveTest.
    if (gainvalue)
                chart.ScrollBarInputLevelVisible = false;
            else
            {
                 if((testLogic.TestSetup.TestType == REMTestType.PlayAudio) || (testLogic.TestSetup.TestType == REMTestType.InputOutput)
                    || (testLogic.TestSetup.TestType == REMTestType.RECD))
                 {
                     chart.ScrollBarInputLevelVisible = false;
                    inputLevelForced = true;
                }
                 else
                {
                     chart.ScrollBarInputLevelVisible = true;
                     inputLevelForced = false;
                }                     
            }   
   
            // Redraws the curves once the set of listened logics is final.
            UpdateCurves2();
        }
       


        /// <summary>
        /// Set the active test logic and wire its events
        /// </summary>
        private bool SetActiveTest(TestLogic newTestLogic)
        {
            // Rejected inputs return false before any state changes, so the previous logic stays
            // active.
            if ((newTestLogic == null) || newTestLogic.TestSetup.TestType == REMTestType.PlayFromFile || newTestLogic.TestSetup.TestType == REMTestType.HearingLossSwe)
            {
                return false;
            }
            
            inputLevelForced = false;

            // The outgoing logic's temporary target data is emptied before the switch.
            if ((testLogic != null) && (testLogic.TemporaryTarget != null))
            {
                testLogic.TemporaryTarget.TargetDataList.Clear();
            }

            // Siblings are detached first, then every handler of the outgoing active logic. This
            // list must mirror the subscriptions further down.
            UnsubscribeLogicEvents();

            if (testLogic != null)
            {
                testLogic.TestCreatedEvent -= OnTestCreated;
                testLogic.UpdateTestCurveEvent -= OnTestCurveUpdated;
                testLogic.FreezeCurveEvent -= OnCurveFrozen;
                testLogic.SingleFrequencyEvent -= SetSingleFrequencyCurve;
                testLogic.UCLValueChangedEvent -= UpdateUclCurve;
                testLogic.TestDeletedEvent -= OnTestDeleted;
                testLogic.MesurementEndedEvent -= ShowCurveMarkersAfterMeasurement;
                testLogic.TestsDeletedEvent -= OnMeasurementEnded;
                testLogic.FMModeChanged -= SetFmMode;
                testLogic.TestSetup.PropertyChanged -= OnTestPropertyChanged;
            }

            testLogic = newTestLogic;
            // The chart's FM mode follows the new logic.
            chart.FMModeEnabled = testLogic.UseFMMode;

            if(testLogic.TestSetup.TestType == REMTestType.InputOutput)
            {
                var freqList = new OctaveFrequencyList();
                // The slider takes the octave-list index of the stimulus frequency, and the label
                // shows that frequency followed by the Hz text.
                frequencySlider.Value = freqList.GetIndexForFrequency(((TestSetupInputOutput)testLogic.TestSetup).StimulusFrequencey);
                frequencyLabel.Text = freqList.GetFrequency(frequencySlider.Value) + REMCommon.Properties.Resource.textHz;
            }

            testInformations.Text = "";
            
            // For the Levels group this returns false after testLogic has already been replaced.
            // None of its events are subscribed and combined-screen state is not rebuilt.
            if (testLogic.TestGroup() == MeasurementGroup.Levels)
            {
                return false;
            }

            // These three test types hide the input level scroll bar and force the input level;
            // all others show the scroll bar and refresh the level.
            if ((testLogic.TestSetup.TestType == REMTestType.PlayAudio) || (testLogic.TestSetup.TestType == REMTestType.InputOutput) 
                || (testLogic.TestSetup.TestType == REMTestType.RECD))
            {
                chart.ScrollBarInputLevelVisible = false;
                inputLevelForced = true;
            }
            else
            {
                chart.ScrollBarInputLevelVisible = true;
                UpdateInputLevel();
            }

            bool useCoupler = false;
            
            // The coupler is used only when the logic asks for it and the session actually has
            // one.
            if (testLogic.UsingCoupler && mainLogic.SessionLogic.CouplerExist())
            {
                useCoupler = true;
            }

            OnReferenceMicrophoneSwapped(useCoupler);

            // This set matches the one removed when the logic is later replaced; adding a handler
            // here without removing it there leaves it attached.
            testLogic.TestCreatedEvent += OnTestCreated;
            testLogic.UpdateTestCurveEvent += OnTestCurveUpdated;
            testLogic.FreezeCurveEvent += OnCurveFrozen;
            testLogic.SingleFrequencyEvent += SetSingleFrequencyCurve;
            testLogic.UCLValueChangedEvent += UpdateUclCurve;
            testLogic.TestDeletedEvent += OnTestDeleted;
            testLogic.TestsDeletedEvent += OnMeasurementEnded;
            testLogic.FMModeChanged += SetFmMode;
            testLogic.TestSetup.PropertyChanged += OnTestPropertyChanged;
            
            testLogic.MesurementEndedEvent += ShowCurveMarkersAfterMeasurement;

            if (uclCurve != null )
                UpdateUclCurve(false, null);

            // Without data for the current ear, test-level information is shown. With data but a
            // null CurrentTest, the panel stays empty from the earlier Text reset.
            if (!testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide))
            {
                var info1 = new List<string>();
                var info2 = new List<string>();
                testLogic.GetTestInformation(info1, info2);
                UpdateInformations(info1, info2);
            }
            else if (testLogic.TestDataSet.CurrentTest != null)
            {
                var info1 = new List<string>();
                var info2 = new List<string>();
                testLogic.TestDataSet.CurrentTest.GetCurveInformation(info1, info2);
                UpdateInformations(info1, info2);
            }

            // Runs last because it needs the new testLogic, and it ends by redrawing the curves.
            UpdateCombinedScreen(mainLogic.SessionLogic.CombinedScreen);

            return true;
        }

        /// <summary>
        /// Attach the marker mouse handlers to a curve
        /// </summary>
        /// <param name="curve"></param>
        private void SubscribeCurveMarkers(Curve curve)
        {
            // Curves that are not LineCurve have no text marker and are ignored. These handlers
            // are the ones ClearTestCurves removes.
            var disableDataCurve = curve as LineCurve;

            if (disableDataCurve == null)
                return;
            
            disableDataCurve.CurveTextMarker.MouseClicked += new MarkerMouseClickedDelegate(ShowCurveMenu);
            disableDataCurve.CurveTextMarker.MouseEnter += new MarkerMouseEnter(ShowCurveToolTip);
            disableDataCurve.CurveTextMarker.MouseLeave += new MarkerMouseLeave(HideToolTipOnLeave);
        }

        #endregion

    }
}
