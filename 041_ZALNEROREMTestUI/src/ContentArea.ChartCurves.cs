/*
 * Draws the content area's chart layers and keeps them in step with the selected test, ear side
 * and the gain/HL radio buttons. The layers are the SRT reference bands, the measured test curves,
 * the target curves, the axis unit labels, a tinted background and a crosshair. Each builder first
 * removes or clears what it drew before, then rebuilds from the session and test logic, so calling
 * one again never stacks duplicates. Curves are stored in fields so the next rebuild can find and
 * remove them. When HL mode is active, SPL data goes through ConvertSplToHl before it is plotted.
 * ConfigureChart must set the Y range before the background is sized; for SRT it then rebuilds the
 * reference bands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.TestData;
using REMCommon;
using REMCommon.Properties;

namespace ZALNERO.REM.TestUI {
    public partial class ContentArea : UserControl, IContentClient, ICurveUpdates {

        /// <summary>
        /// Rebuilds the SRT reference overlays for one ear: a band starting at the UCL curve, a
        /// band ending at the HL curve with threshold markers, and the speech banana. The old
        /// overlays are removed before the early-return checks, so any view that fails those checks
        /// ends up with no overlays rather than stale ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCurves2() {
            if (testLogic == null) {
                return;
            }
            Chart c = chart;

            // Removal runs even when the stored curve is no longer on the chart, because the
            // fields are not cleared after removal and still point to the last curves built.
            if (filledCurveLeft != null) {
                c.RemoveCurve(filledCurveLeft);
            }
            if (filledCurveRight != null) {
                c.RemoveCurve(filledCurveRight);
            }
            if (filledCurveBoth != null) {
                c.RemoveCurve(filledCurveBoth);
            }
            if (markerPointsCurve != null) {
                c.RemoveCurve(markerPointsCurve);
            }

            // The overlays exist only in the SRT response view for a single ear. Tone tests, gain
            // view, non-SRT setups and the both-ears view all return with the overlays removed.
            if (testLogic.TestType == REMTestType.Tone) {
                return;
            }

            if (gainRadioButton.Checked) {
                return;
            }

            if (testLogic.TestSetup.TestType != REMTestType.SRT) {
                return;
            }
            if (this.mainLogic.CurrentEarSide == EarSide.Both) {
                return;
            }
            // In combined screen mode every test shown together must be SRT; a single non-SRT test
            // suppresses the overlays for all of them.
            if (testLogic.TestSetup.AllowCombinedScreenMode && mainLogic.SessionLogic.CombinedScreen) {
                foreach (MainLogic.TestLogic singleTest in testLogics) {
                    if (singleTest.TestSetup.TestType != REMTestType.SRT) {
                        return;
                    }
                }
            }

            // The cast depends on the checks above, which leave only SRT test logic at this point.
            REARLogic rearLogic = (REARLogic)testLogic;
            {
                //data for filledCurveLeft
                IList<XYPoint> dataUcl;
                // The session holds this curve in SPL; in HL mode it is converted so that it
                // matches the axis.
                dataUcl = mainLogic.SessionManager.SelectedSession.UCLCurveInSPL(mainLogic.CurrentEarSide);

                if (IsHlModeActive()) {
                    dataUcl = ConvertSplToHl(dataUcl);
                }

                //build filledCurveLeft curve
                if (dataUcl != null && dataUcl.Count > 0) {
                    // The UCL band runs from the UCL curve (DataList) up to 10 dB above it
                    // (DataList2); for example, a UCL point at (1000, 95) gives an upper edge
                    // point at (1000, 105).
                    filledCurveLeft = c.NewCurve<FilledCurve>();
                    //copy plot data
                    filledCurveLeft.DataList = dataUcl;
                    if (filledCurveLeft.DataList.Count > 0) {
                        filledCurveLeft.CoordinateSystem = frequencyCoordinateSystem;
                        // calculate fill curve 
                        foreach (XYPoint point in dataUcl) {
                            filledCurveLeft.DataList2.Add(new XYPoint(point.X, point.Y + 10.0));
                        }
                        // The lower edge gets the ear colour at alpha 100, while the upper edge is
                        // almost fully transparent (alpha 1), so the band fades upward. Any side
                        // other than Left is drawn blue.
                        if (mainLogic.CurrentEarSide == EarSide.Left) {
                            filledCurveLeft.Color = System.Drawing.Color.FromArgb(100, Colors.Red);
                            filledCurveLeft.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
                        }
                        else {
                            filledCurveLeft.Color = Color.FromArgb(100, Colors.Blue);
                            filledCurveLeft.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
                        }
                        // The first argument sets the order in which curves are drawn; this file
                        // uses values from -5 (background) up to -1 (this band).
                        c.AddCurve(-1, filledCurveLeft);
                    }
                }

                //filled curve
                {
                    //data for filledCurveRight
                    IList<XYPoint> dataHl = mainLogic.SessionManager.SelectedSession.HLCurveInSPL(mainLogic.CurrentEarSide);
                    if (IsHlModeActive()) {
                        dataHl = ConvertSplToHl(dataHl);
                    }
                    if (dataHl != null && dataHl.Count > 0) {
                        // In this band the HL curve is the upper edge (DataList2), and the lower
                        // edge is built 20 dB below it. This is the reverse of the UCL band, so
                        // here the fade runs downward, away from the threshold.
                        filledCurveRight = c.NewCurve<FilledCurve>();
                        filledCurveRight.CoordinateSystem = frequencyCoordinateSystem;

                        //copy plot data
                        filledCurveRight.DataList2 = dataHl;

                        //point curve
                        markerPointsCurve = c.NewCurve<PointsCurve>();
                        markerPointsCurve.PointType = PointType.PlusSign;
                        markerPointsCurve.PointSize = 3;
                        markerPointsCurve.CoordinateSystem = frequencyCoordinateSystem;
                        // The threshold points are created together with the HL band, so the
                        // markers are only rebuilt when HL data exists.
                        markerPointsCurve.DataList = rearLogic.CalculateThresholdPoints(mainLogic.CurrentEarSide, null, true, false);

                        //calculate fill curve 
                        foreach (XYPoint point in filledCurveRight.DataList2) {
                            filledCurveRight.DataList.Add(new XYPoint(point.X, point.Y - 20.0));
                        }

                        // The colours are assigned as in the UCL band but the edges are swapped:
                        // the strong colour sits on Color2, the HL curve itself. Any side other
                        // than Right is drawn red.
                        if (mainLogic.CurrentEarSide == EarSide.Right) {
                            filledCurveRight.Color2 = Color.FromArgb(100, Colors.Blue);
                            filledCurveRight.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
                            markerPointsCurve.Color = (Color.Blue);
                        }
                        else {
                            filledCurveRight.Color2 = Color.FromArgb(100, Colors.Red);
                            filledCurveRight.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
                            markerPointsCurve.Color = (Color.Red);
                        }
                        c.AddCurve(-2.2, filledCurveRight);
                        // The threshold markers are added only in SPL view. In HL mode the curve
                        // object is still created and stored, but it is never placed on the chart.
                        if (!IsHlModeActive()) {
                            c.AddCurve(-2.3, markerPointsCurve);
                        }
                    }
                }

                {
                    List<XYPoint> speechBananaMin = new List<XYPoint>();
                    {
                        //data for filledCurveBoth
                        List<XYPoint> speechBananaMax = new List<XYPoint>();
                        // For the current session the banana is computed live for the ear; for any
                        // other session the stored normal minimum and maximum lists are copied
                        // instead.
                        if (mainLogic.SessionManager.SelectedSession.IsCurrentSession) {
                                rearLogic.GetSpeechBanana(mainLogic.CurrentEarSide, ref speechBananaMin, ref speechBananaMax, true);
                        }
                        else {
                            speechBananaMin.AddRange(mainLogic.SessionManager.SelectedSession.SpeechBananaNormalMin);
                            speechBananaMax.AddRange(mainLogic.SessionManager.SelectedSession.SpeechBananaNormalMax);
                        }
                        filledCurveBoth = c.NewCurve<FilledCurve>();
                        filledCurveBoth.CoordinateSystem = frequencyCoordinateSystem;

                        //copy plot data
                        filledCurveBoth.DataList2 = speechBananaMax;
                        filledCurveBoth.DataList = speechBananaMin;
                        
                        List<XYPoint> convertedData;
                        // Both edges are converted separately; each converted list replaces the
                        // list it came from on the curve.
                        if (IsHlModeActive()) {
                            //decibel HL Mode
                            convertedData = ConvertSplToHl(filledCurveBoth.DataList);
                            filledCurveBoth.DataList = convertedData;

                            convertedData = ConvertSplToHl(filledCurveBoth.DataList2);
                            filledCurveBoth.DataList2 = convertedData;
                        }

                        filledCurveBoth.Color = Color.FromArgb(175, Color.Thistle);
                        // The banana curve is always created, but it is only shown when it has
                        // points and the test setup enables it. Otherwise it stays in the field
                        // without being placed on the chart.
                        if (filledCurveBoth.DataList.Count > 0 && testLogic.TestSetup.ShowSpeechBanana) {
                            c.AddCurve(-2.1, filledCurveBoth);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recreate curve history with all currently shown data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTestData() {
            // A hidden control skips the rebuild entirely, so its test curves keep whatever state
            // they had before.
            if (!this.Visible) {
                return;
            }
            // Old test curves are cleared first, so every call rebuilds the testUIs list from
            // scratch.
            ClearTestCurves();

            IEnumerable<TestData.TestData> showList = mainLogic.SessionLogic.GetTestDataToShow();
            bool isGain = gainRadioButton.Checked;
            foreach (TestData.TestData testData in showList) {
                TestUI testUI = CreateTestUi(testData, chart);
                // In gain view, only data marked to be shown as gain is kept, plus audiograms
                // recorded with the old protocol. In every other view, all data returned by the
                // session logic is kept.
                if (!isGain || testData.ShowCurveAsGain || (testData.Settings.TestType == REMTestType.Audiogram && testData.Settings.OldProtocol == true)) {
                    testUIs.Add(testUI);
                    testUI.CurveTextMarkerVisible = true;
                    testUI.UpdateCurve();
                }
            }
            // Highlighting runs last, after every kept curve has been updated.
            if (testLogic != null)
                HighlightTestData(testLogic.TestDataSet.CurrentTest);
        }

        /// <summary>
        /// Recreate only the target curve history
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildAllTargetCurves() {
            // True also draws the temporary combined, left and right targets after the session
            // targets.
            BuildTargetCurves(true);
        }

        /// <summary>
        /// Rebuilds the target line curves. Each session target first gets its Hide flag set to
        /// match the current radio buttons; then a gray curve is drawn for each visible target that
        /// has points. If asked, the test logic's temporary targets are added as well. All created
        /// curves go into targetCurves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildTargetCurves(bool includeExplicitlyShownTargets) {
            if (testLogic == null) {
                return;
            }
            
            // Additional curves are cleared before the Tone check, so switching to a Tone test
            // removes any targets that were drawn.
            ClearAdditionalCurves();
            if(testLogic.TestType == REMTestType.Tone) {
                return;
            }

            foreach (TargetData targetData in mainLogic.SessionLogic.GetTargetDataToShow()) {

                // The Hide flag is written back onto the shared target data. SRT targets stay
                // visible only in HL view, and InsertionGain targets only in gain view; every
                // other test type is always shown.
                if (targetData.TestType == REMTestType.SRT && !hlRadioButton.Checked) {
                    targetData.Hide = true;
                }
                else if (targetData.TestType == REMTestType.InsertionGain && !gainRadioButton.Checked) {
                    targetData.Hide = true;
                }
                else {
                    targetData.Hide = false;
                    if (targetData.TargetDataList.Count > 0) {
                        //Initialize line curve
                        Chart c = chart;
                        LineCurve currentTargetCurve = c.NewCurve<LineCurve>();
                        {
                            currentTargetCurve.CurveTextMarker.MouseClicked += ShowTargetMenu;
                            // Session targets are always placed in the SRT group's coordinate
                            // system, whatever their own test type. The temporary targets below
                            // use the system for their own type.
                            currentTargetCurve.CoordinateSystem = SelectCoordinateSystem(REMUtility.GetTestGroup(REMTestType.SRT));
                            c.AddCurve(currentTargetCurve);
                        }
                        //Apply target data to curve point list
                        currentTargetCurve.DataList = targetData.TargetDataList;
                        if (IsHlModeActive()) {
                            currentTargetCurve.DataList = ConvertSplToHl(currentTargetCurve.DataList);
                        }
                        // The font family name comes from the resource strings; the size is 8
                        // pixels.
                        currentTargetCurve.CurveTextMarker.Font = new Font(StringLookup2.ResourceStrings.GetString(9396), 8f, FontStyle.Regular, GraphicsUnit.Pixel);
                        //Update point list
                        targetCurves.Add(currentTargetCurve);
                        currentTargetCurve.TextMarkerVisible = true;
                        //Apply target data to marker
                        if (mainLogic.SessionLogic.TargetLogic != null && mainLogic.SessionLogic.TargetLogic.FittingPrescriptionType == FittingPrescriptionType.LLL && targetData.TestType == REMTestType.SRT && targetData.InputLevel == 90) {
                            currentTargetCurve.CurveTextMarker.Text = Resource.textLevel_F;
                            currentTargetCurve.Color = Color.Red;
                        }
                        else {
                            currentTargetCurve.CurveTextMarker.Text = targetData.TargetHandle();
                            currentTargetCurve.TextMarkerVisible = false;
                            currentTargetCurve.Color = Color.Gray;
                        }
                        // The label is hidden on every branch, although its text and click handler
                        // stay set.
                        currentTargetCurve.TextMarkerVisible = false;
                    }
                }
            }
            
            // Each of the three temporary targets follows the same steps, and each ends with its
            // own chart refresh. A null chart returns at once and skips any temporary targets
            // after it.
            if (includeExplicitlyShownTargets) {
                if (testLogic.TemporaryTarget != null && testLogic.TemporaryTarget.TargetDataList.Count > 0) {
                    {
                        Chart c = chart;
                        if (c == null) {
                            return;
                        }
                        LineCurve currentTargetCurve = c.NewCurve<LineCurve>();
                        // The coordinate system is taken from the temporary target's own test
                        // group, unlike the session targets above.
                        currentTargetCurve.CoordinateSystem = SelectCoordinateSystem(REMUtility.GetTestGroup(testLogic.TemporaryTarget.TestType));
                        c.AddCurve(currentTargetCurve);
                        currentTargetCurve.DataList = testLogic.TemporaryTarget.TargetDataList;
                        if (IsHlModeActive()) {
                            currentTargetCurve.DataList = ConvertSplToHl(currentTargetCurve.DataList);
                        }
                        targetCurves.Add(currentTargetCurve);
                        currentTargetCurve.TextMarkerVisible = true;
                        currentTargetCurve.CurveTextMarker.Text = testLogic.TemporaryTarget.TargetHandle();
                        currentTargetCurve.CurveTextMarker.MouseClicked += ShowTargetMenu;
                        currentTargetCurve.Color = Color.Gray;
                        currentTargetCurve.TextMarkerVisible = false;
                    }
                    // The session-target loop does not refresh the chart; only these
                    // temporary-target blocks call UpdateUi.
                    chart.UpdateUi();
                }
                
                // The left-ear temporary target is drawn the same way as the combined one.
                if (testLogic.TemporaryTargetLeft != null && testLogic.TemporaryTargetLeft.TargetDataList.Count > 0) {
                    {
                        Chart c = chart;
                        if (c == null) {
                            return;
                        }
                        LineCurve currentTargetCurve = c.NewCurve<LineCurve>();
                        currentTargetCurve.CoordinateSystem = SelectCoordinateSystem(REMUtility.GetTestGroup(testLogic.TemporaryTargetLeft.TestType));
                        c.AddCurve(currentTargetCurve);
                        currentTargetCurve.DataList = testLogic.TemporaryTargetLeft.TargetDataList;
                        if (IsHlModeActive()) {
                            currentTargetCurve.DataList = ConvertSplToHl(currentTargetCurve.DataList);
                        }
                        targetCurves.Add(currentTargetCurve);
                        currentTargetCurve.TextMarkerVisible = true;
                        currentTargetCurve.CurveTextMarker.Text = testLogic.TemporaryTargetLeft.TargetHandle();
                        currentTargetCurve.CurveTextMarker.MouseClicked += ShowTargetMenu;
                        currentTargetCurve.Color = Color.Gray;
                        currentTargetCurve.TextMarkerVisible = false;
                    }
                    chart.UpdateUi();
                }
                
                // The right-ear temporary target is drawn the same way as the combined one.
                if (testLogic.TemporaryTargetRight != null && testLogic.TemporaryTargetRight.TargetDataList.Count > 0) {
                    {
                        Chart c = chart;
                        if (c == null) {
                            return;
                        }
                        LineCurve currentTargetCurve = c.NewCurve<LineCurve>();
                        currentTargetCurve.CoordinateSystem = SelectCoordinateSystem(REMUtility.GetTestGroup(testLogic.TemporaryTargetRight.TestType));
                        c.AddCurve(currentTargetCurve);
                        currentTargetCurve.DataList = testLogic.TemporaryTargetRight.TargetDataList;
                        if (IsHlModeActive()) {
                            currentTargetCurve.DataList = ConvertSplToHl(currentTargetCurve.DataList);
                        }
                        targetCurves.Add(currentTargetCurve);
                        currentTargetCurve.TextMarkerVisible = true;
                        currentTargetCurve.CurveTextMarker.Text = testLogic.TemporaryTargetRight.TargetHandle();
                        currentTargetCurve.CurveTextMarker.MouseClicked += ShowTargetMenu;
                        currentTargetCurve.Color = Color.Gray;
                        currentTargetCurve.TextMarkerVisible = false;
                    }
                    chart.UpdateUi();
                }
            }
        }
        
        /// <summary>
        /// Sets the Y-axis unit label so that only one of the two coordinate systems shows a unit
        /// at a time. Both labels are first reset to empty, and only the chosen axis is labelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetYAxisUnits(CoordinateSystem changedCoordinateSystem) {
            if (testLogic == null) {
                return;
            }
            frequencyCoordinateSystem.YAxis.SetUnits("", 1.0);
            extendedCoordinates.YAxis.SetUnits("", 1.0);
            // Mask tests always label the frequency axis in plain dB and leave the extended axis
            // empty, whatever system changed.
            if (testLogic.TestType == REMTestType.Mask) {
                frequencyCoordinateSystem.YAxis.SetUnits(Resource.textDB, 1.0);
                return;
            }

          
            // When the extended system changed, it gets dB SPL and the frequency axis stays empty.
            // Otherwise the frequency axis shows gain or SPL units, depending on the gain radio
            // button.
            if (changedCoordinateSystem == extendedCoordinates) {
                extendedCoordinates.YAxis.SetUnits(Resource.textDBSPL, 1.0);
            }
            else {
                if (gainRadioButton.Checked) {
                    frequencyCoordinateSystem.YAxis.SetUnits(Resource.textDB_Gain, 1.0);
                }
                else {
                    frequencyCoordinateSystem.YAxis.SetUnits(Resource.textDBSPL, 1.0);
                }
            }

        }

        /// <summary>
        /// Stretches the background fill over the whole visible area of its coordinate system.
        /// DataList is the bottom edge along the Y minimum and DataList2 is the top edge along the
        /// Y maximum, each running from the X minimum to the X maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBackgroundCurve() {
            if (backgroundCurve == null) {
                return;
            }

            // The axis limits are read here, so the caller must apply any range change first. For
            // example, X 125..8000 and Y -10..120 give a bottom edge of (125,-10),(8000,-10) and a
            // top edge of (125,120),(8000,120).
            double yMax = backgroundCurve.CoordinateSystem.YAxis.Max;
            double yMin = backgroundCurve.CoordinateSystem.YAxis.Min;
            double xMax = backgroundCurve.CoordinateSystem.XAxis.Max;
            double xMin = backgroundCurve.CoordinateSystem.XAxis.Min;

            // On first use the two edge points are appended to each list. After that, indices 0
            // and 1 are overwritten in place, which assumes both lists already hold two points.
            if (backgroundCurve.DataList == null || backgroundCurve.DataList.Count <= 0) {
                backgroundCurve.DataList.Add(new XYPoint(xMin, yMin));
                backgroundCurve.DataList.Add(new XYPoint(xMax, yMin));
                backgroundCurve.DataList2.Add(new XYPoint(xMin, yMax));
                backgroundCurve.DataList2.Add(new XYPoint(xMax, yMax));
            }
            else {
                backgroundCurve.DataList[0] = new XYPoint(xMin, yMin);
                backgroundCurve.DataList[1] = new XYPoint(xMax, yMin);
                backgroundCurve.DataList2[0] = new XYPoint(xMin, yMax);
                backgroundCurve.DataList2[1] = new XYPoint(xMax, yMax);
            }
            // A range change moves where the last cursor position falls on the plot, so the hover
            // marker is placed again.
            if (cursorVisible) {
                //refresh position of the hover marker
                UpdateHoverMarker(this.lastCursorPosition);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="measurementGroup"></param>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureChart(MeasurementGroup measurementGroup) {
            // Replaces the background curve, sets the grid and Y range for the measurement group,
            // tints the plot for the ear, and switches the controls between the Mask and non-Mask
            // layouts.
            if (backgroundCurve != null) {
                chart.RemoveCurve(backgroundCurve);
            }

            // The new background uses the coordinate system chosen for the group; the crosshair
            // falls back to this system when no curve is highlighted.
            backgroundCurve = chart.NewCurve<FilledCurve>();
            backgroundCurve.CoordinateSystem = SelectCoordinateSystem(measurementGroup);
            chart.SetSecondaryGridStep(55);
            chart.SetPrimaryGridStep(11);

            // The gain intensity range is used when the setup views results as gain or the group
            // is Gain; otherwise the response range is used. Both limits come from the selected
            // session.
            if (testLogic.TestSetup.ViewAsGain == true || measurementGroup == MeasurementGroup.Gain) {
                chart.ApplyYAxisRange(mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity, mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity);
            }
            else {
                chart.ApplyYAxisRange(mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity, mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity);
            }

            // This must follow ApplyYAxisRange, because UpdateBackgroundCurve reads the axis
            // limits that were just set.
            UpdateBackgroundCurve();

            backgroundCurve.Color2 = Color.Transparent;

            Color blurringColor;
            // The tint is red for the left ear, blue for the right, and white for both. Alpha 30
            // keeps it faint.
            blurringColor = this.mainLogic.CurrentEarSide == EarSide.Left ? Color.Red : Color.Blue;
            if (this.mainLogic.CurrentEarSide == EarSide.Both) {
                blurringColor = Color.White;
            }
            backgroundCurve.Color = Color.FromArgb(30, blurringColor);
            // Order value -5 is the lowest used in this file, so the background sits behind every
            // other curve added here.
            chart.AddCurve(-5, backgroundCurve);

            // Mask shows the frequency slider and hides the gain/HL radio buttons; every other
            // group does the reverse. The chart row span is 1 in both cases.
            if (measurementGroup == MeasurementGroup.Mask) {
                layoutPanel.SetRowSpan(this.chartPanel, 1);
                this.frequencySlider.Visible = this.frequencyLabel.Visible = true;
                this.gainRadioButton.Visible = this.hlRadioButton.Visible = false;
            }
            else {
                this.frequencySlider.Visible = this.frequencyLabel.Visible = false;
                this.gainRadioButton.Visible = this.hlRadioButton.Visible = true;
                this.layoutPanel.SetRowSpan(this.chartPanel, 1);
            }

            // SRT overlays are rebuilt at the end so that they follow the newly configured ear
            // side and view.
            if (testLogic != null && testLogic.TestSetup.TestType == REMTestType.SRT) {
                this.UpdateCurves2();
            }
        }

        /// <summary>
        /// Shows or hides a crosshair made of two line curves and an orange label. Showing it again
        /// removes the existing crosshair and builds a fresh one, so at most one is ever on the
        /// chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetCrosshairVisible(bool visualized) {

            // Teardown runs when a crosshair exists or when hiding. Removal happens before the
            // fields are nulled so that the chart still receives the objects it holds.
            if (crosshairXCurve != null || !visualized) {
                if (crosshairXCurve != null) {
                    chart.RemoveCurve(crosshairXCurve);
                }
                if (this.crosshairYCurve != null) {
                    chart.RemoveCurve(this.crosshairYCurve);
                }
                if (this.crosshairLabel != null) {
                    chart.RemoveMarker(crosshairLabel);
                }

                crosshairXCurve = null;
                this.crosshairYCurve = null;
                this.crosshairLabel = null;
                chart.UpdateUi();
            }

            if (!visualized) {
                return;
            }

            crosshairXCurve = chart.NewCurve<LineCurve>();
            this.crosshairYCurve = chart.NewCurve<LineCurve>();
            crosshairLabel = chart.NewTextMarker(false, false, ContentAlignment.BottomLeft);
            crosshairLabel.TextBoxStyle = TextBoxStyle.FramedTransparent;
            crosshairLabel.FillColor = Color.Orange;
            this.crosshairLabel.Color = Color.Black;
            // The label starts at the origin; its curves are created with no points.
            this.crosshairLabel.Position = new XYPoint(0.0, 0.0);

            // The crosshair uses the highlighted test curve's coordinate system when there is one,
            // so its values match that curve; otherwise it uses the background's system.
            CoordinateSystem plotCoordinateSystem = backgroundCurve.CoordinateSystem;
            if (this.currentTestUI != null && this.currentTestUI.HighlightedCurve != null) {
                plotCoordinateSystem = this.currentTestUI.HighlightedCurve.CoordinateSystem;
            }

            crosshairXCurve.CoordinateSystem = plotCoordinateSystem;
            this.crosshairYCurve.CoordinateSystem = plotCoordinateSystem;
            crosshairLabel.CoordinateSystem = plotCoordinateSystem;

            crosshairXCurve.TextMarkerVisible = false;
            this.crosshairYCurve.TextMarkerVisible = false;

            // Order values -3.1 and -3.2 place the crosshair above the background (-5) and below
            // the target and reference overlays (-2.3 and higher).
            chart.AddCurve(-3.1, crosshairXCurve);
            chart.AddCurve(-3.2, this.crosshairYCurve);
            chart.AddMarker(crosshairLabel);
        }
    }
}
