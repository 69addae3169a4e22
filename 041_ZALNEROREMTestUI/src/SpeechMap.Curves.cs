/*
 * Builds and refreshes the curves of a two-chart speech map. leftChart draws in primaryCoordinates
 * and rightChart in secondaryCoordinates, and when both ears are shown the left ear goes to the
 * left chart and the right ear to the right chart. RebuildCurves removes the persistent filled
 * curves, re-creates the two faint background fills coloured by ear side, adds the speech banana
 * bands through AddSpeechBananaCurves, and ends with UpdateBoundaryCurves, which stretches those
 * fills over the current axis ranges. AddTestDataCurves turns each shown measurement into a
 * LineCurve with a TestUI from CreateTestUi, which also wires the label events. The curve fields
 * are created once and reused, so each method removes or clears them before adding them again, and
 * a reversed left-chart Y axis selects hearing-level display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ZALNERO.REM.TestUI
{
    public partial class SpeechMap
    {
        /// <summary>
        /// Draws the speech banana as two shaded bands, filledCurveSeven on the left chart and
        /// filledCurveEight on the right, each filled between a lower list (DataList) and an upper
        /// list (DataList2). Nothing happens unless measurements are shown and the current test is
        /// SCALE_MAP. Band data comes from SpeechMapLogic for the live session and from the stored
        /// session's arrays otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSpeechBananaCurves()
        {
            if (!showMeasurements)
            {
                return;
            }
            if (testLogic.TestSetup.TestType != REMCommon.REMTestType.SCALE_MAP)
            {
                return;
            }

            // The X pair ends up on the right chart (filledCurveEight) and the Snr pair on the
            // left chart (filledCurveSeven). They start empty, so a path that fills nothing leaves
            // the band hidden by the Count checks at the end.
            List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint> lowerX = new List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>();
            List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint> upperX = new List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>();
            List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint> lowerSnr = new List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>();
            List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint> upperSnr = new List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>();
            // The explicit cast throws for a testLogic of another type rather than yielding null.
            var logic = (ZALNERO.REM.MainLogic.SpeechMapLogic)testLogic;

            // Live session: logic.GetSpeechBanana fills the ref lists for one ear at a time.
            if (mainLogic.SessionManager.SelectedSession.IsCurrentSession)
            {
                if (logic != null)
                {
                    var showAidedSpeechBanana =
                        ((ZALNERO.REM.SettingsData.TestSetupSpeechMap)testLogic.TestSetup).ShowAidedSpeechBanana;
                    // With both ears, the left ear's band goes to the left chart and the right
                    // ear's band to the right chart, and both use the negated
                    // ShowAidedSpeechBanana flag.
                    if (mainLogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both)
                    {
                        logic.GetSpeechBanana(
                            ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left, 
                            ref lowerSnr, 
                            ref upperSnr, 
                            !showAidedSpeechBanana);
                        logic.GetSpeechBanana(ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right, 
                            ref lowerX, 
                            ref upperX, 
                            !showAidedSpeechBanana);

                    }
                    else
                    {
                        // With one ear, both charts get that ear's band. The right-chart lists are
                        // requested with a fixed true and the left-chart lists with the negated
                        // flag, so the two requests are identical only when ShowAidedSpeechBanana
                        // is false.
                        logic.GetSpeechBanana(mainLogic.CurrentEarSide, ref lowerX, ref upperX, true);
                        logic.GetSpeechBanana(mainLogic.CurrentEarSide, 
                            ref lowerSnr, 
                            ref upperSnr,
                            !showAidedSpeechBanana);
                    }
                }
            }
                
            else
            {
                // Stored session: bands are copied from saved arrays. Both ears: the right chart
                // gets the right hearing-loss band and the left chart the left one. One ear: the
                // right chart gets the normal band and the left chart that ear's hearing-loss
                // band. Any other ear side leaves all four lists empty.
                switch (mainLogic.CurrentEarSide)
			{
                case ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both:
                    lowerX.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMinRight);
                    upperX.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMaxRight);
                    lowerSnr.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMinLeft);
                    upperSnr.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMaxLeft);
                    break;
                case ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right:
                    lowerX.AddRange(mainLogic.SessionManager.SelectedSession.SpeechBananaNormalMin);
                    upperX.AddRange(mainLogic.SessionManager.SelectedSession.SpeechBananaNormalMax);
                    lowerSnr.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMinRight);
                    upperSnr.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMaxRight);
                    break;
                case ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left:
                    lowerX.AddRange(mainLogic.SessionManager.SelectedSession.SpeechBananaNormalMin);
                    upperX.AddRange(mainLogic.SessionManager.SelectedSession.SpeechBananaNormalMax);
                    lowerSnr.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMinLeft);
                    upperSnr.AddRange(
                        mainLogic.SessionManager.SelectedSession.SpeechBananaWithHearingLossMaxLeft);
                    break;
                default:
                    break;
                }
            }
    
            // Each band curve is created once on its chart and keeps the coordinate system set
            // here on later calls.
            if (filledCurveSeven == null)
            {
                filledCurveSeven = leftChart.NewCurve<ZenveNo.MelleFen.FilledCurve>();
                filledCurveSeven.CoordinateSystem = primaryCoordinates;
            }

            if (filledCurveEight == null)
            {
                filledCurveEight = rightChart.NewCurve<ZenveNo.MelleFen.FilledCurve>();
                filledCurveEight.CoordinateSystem = secondaryCoordinates;
            }

            // The old lists are cleared and both curves are taken off their charts before the new
            // lists are assigned, so a band reappears only if the checks at the end add it again.
            filledCurveEight.DataList.Clear();
            filledCurveEight.DataList2.Clear();
            filledCurveSeven.DataList.Clear();
            filledCurveSeven.DataList2.Clear();

            leftChart.RemoveCurve(filledCurveSeven);
            rightChart.RemoveCurve(filledCurveEight);

            filledCurveSeven.DataList2 = upperSnr;
            filledCurveSeven.DataList = lowerSnr;
            filledCurveEight.DataList2 = upperX;
            filledCurveEight.DataList = lowerX;

            // A reversed left-chart Y axis means hearing-level display, so all four lists are
            // replaced by ConvertSPLtoHL results. The casts hold because List<XYPoint> instances
            // were just assigned above.
            if (leftChart.GetReverseYAxis())
            {
                filledCurveSeven.DataList2 =
                    mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(
                        (List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>)filledCurveSeven.DataList2);
                filledCurveSeven.DataList =
                                               mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(
                                                   (List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>)filledCurveSeven.DataList);

                filledCurveEight.DataList2 =
                                             mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(
                                                 (List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>)filledCurveEight.DataList2);
                filledCurveEight.DataList =
                                            mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(
                                                (List<ZenveNo.GeneralSuiteAndModuleInterface.XYPoint>)filledCurveEight.DataList);
            }
            // Both bands share one colour at alpha 175 of 255, so they are partly transparent.
            filledCurveSeven.Color = filledCurveEight.Color = Color.FromArgb(175, Color.Thistle);

            // A band is added only when it has points and checkBoxCurveFour is ticked. Only
            // DataList is counted, so points in the upper list alone do not show the band. Its
            // -2.1 differs from the -5 used for the background fills in RebuildCurves.
            if (filledCurveSeven.DataList.Count > 0 && checkBoxCurveFour.Checked)
            {
                leftChart.AddCurve(-2.1, filledCurveSeven);
            }
            if (filledCurveEight.DataList.Count > 0 && checkBoxCurveFour.Checked)
            {
                rightChart.AddCurve(-2.1, filledCurveEight);
            }
        }

        /// <summary>
        /// Stretches the two background fills, axisCurve on the right chart and filledCurve on the
        /// left, over their coordinate system's ranges. The lower list becomes the bottom edge and
        /// the upper list the top edge. Example: X from 125 to 8000 and Y from -10 to 120 give
        /// DataList (125,-10),(8000,-10) and DataList2 (125,120),(8000,120), a filled rectangle
        /// over the whole plot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBoundaryCurves()
        {
            // A missing axisCurve also skips filledCurve and the cursor refresh. RebuildCurves
            // creates both fills before calling here.
            if (axisCurve == null)
            {
                return;
            }
            double max = axisCurve.CoordinateSystem.YAxis.Max;
            double min = axisCurve.CoordinateSystem.YAxis.Min;
            double xmax = axisCurve.CoordinateSystem.XAxis.Max;
            double xmin = axisCurve.CoordinateSystem.XAxis.Min;
            // Empty lists get two points each. Otherwise the first two points of each list are
            // overwritten in place, which needs both lists to hold at least two points, as they do
            // after an earlier call. Right after RebuildCurves clears the lists, this adding
            // branch runs.
            if (axisCurve.DataList == null || axisCurve.DataList.Count <= 0)
            {
                axisCurve.DataList.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, min));
                axisCurve.DataList.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, min));

                axisCurve.DataList2.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, max));
                axisCurve.DataList2.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, max));
            }
            else
            {
                axisCurve.DataList[0] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, min);
                axisCurve.DataList[1] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, min);
                
                axisCurve.DataList2[0] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, max);
                axisCurve.DataList2[1] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, max);
            }

            if (filledCurve == null)
            {
                return;
            }
            // filledCurve reads its own coordinate system, so the two fills follow the primary and
            // secondary axes separately.
            max = filledCurve.CoordinateSystem.YAxis.Max;
            min = filledCurve.CoordinateSystem.YAxis.Min;
            xmax = filledCurve.CoordinateSystem.XAxis.Max;
            xmin = filledCurve.CoordinateSystem.XAxis.Min;
            if (filledCurve.DataList == null || filledCurve.DataList.Count <= 0)
            {
                filledCurve.DataList.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, min));
                filledCurve.DataList.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, min));

                filledCurve.DataList2.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, max));
                filledCurve.DataList2.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, max));
            }
            else
            {
                filledCurve.DataList[0] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, min);
                filledCurve.DataList[1] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, min);
                
                filledCurve.DataList2[0] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmin, max);
                filledCurve.DataList2[1] =
                    new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(xmax, max);
            }

            // A visible cursor is placed again at its stored position after the boundaries change.
            if (cursorShown)
            {
                UpdateCursorAt(cursorPosition);
            }
        }

        /// <summary>
        /// Rebuilds the persistent curves: all filled curves come off their charts, the two
        /// background fills are cleared and re-added with ear-side colours, noise display and
        /// speech banana are refreshed, and UpdateBoundaryCurves then gives the fills their edges.
        /// The clears here are what make UpdateBoundaryCurves take its adding branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildCurves()
        {
            // Each curve field is removed from its chart. A null field has not been created yet
            // and is skipped.
            if (filledCurve != null)
            {
                leftChart.RemoveCurve(filledCurve);
            }
            if (axisCurve != null)
            {
                rightChart.RemoveCurve(axisCurve);
            }

            if (filledCurveFour != null)
            {
                leftChart.RemoveCurve(filledCurveFour);
            }
            if (filledCurveThree != null)
            {
                rightChart.RemoveCurve(filledCurveThree);
            }

            if (filledCurveFive != null)
            {
                leftChart.RemoveCurve(filledCurveFive);
            }
            if (filledCurveSix != null)
            {
                rightChart.RemoveCurve(filledCurveSix);
            }

            if (filledCurveSeven != null)
            {
                leftChart.RemoveCurve(filledCurveSeven);
            }
            if (filledCurveEight != null)
            {
                rightChart.RemoveCurve(filledCurveEight);
            }

            rightChart.ScrollBarInputLevelVisible = false;
            leftChart.UpDownButtonVisible = false;

            if (filledCurve == null)
            {
                filledCurve = leftChart.NewCurve<ZenveNo.MelleFen.FilledCurve>();
            }
            filledCurve.DataList.Clear();
            filledCurve.DataList2.Clear();
            filledCurve.CoordinateSystem = primaryCoordinates;


            // Left gives blue on both charts and Right red on both. Both, or any other value,
            // gives blue on the left chart and red on the right, matching the per-ear chart split
            // used for test curves. Only Color shows, at alpha 30 of 255, since Color2 is set
            // transparent.
            Color leftFillColor, rightFillColor;
            switch (mainLogic.CurrentEarSide)
            {
                case ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left:
                    leftFillColor = Color.Blue;
                    rightFillColor = Color.Blue;
                    break;
                case ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right:
                    leftFillColor = Color.Red;
                    rightFillColor = Color.Red;
                    break;
                default:
                    leftFillColor = Color.Blue;
                    rightFillColor = Color.Red;
                    break;
            }
            filledCurve.Color2 = Color.Transparent;
            filledCurve.Color = Color.FromArgb(30, leftFillColor);
            leftChart.AddCurve(-5, filledCurve);

            // ShowHideNoise runs here and, when testLogic exists, again after axisCurve is back on
            // the right chart.
            ShowHideNoise();
            // The banana is requested only when the setup asks for it, and AddSpeechBananaCurves
            // adds its own measurement and SCALE_MAP checks.
            if (testLogic != null && testLogic.TestSetup.ShowSpeechBanana)
            {
                AddSpeechBananaCurves();
            }

            if (axisCurve == null)
            {
                axisCurve = rightChart.NewCurve<ZenveNo.MelleFen.FilledCurve>();
            }
            axisCurve.DataList.Clear();
            axisCurve.DataList2.Clear();
            axisCurve.CoordinateSystem = secondaryCoordinates;
            axisCurve.Color2 = Color.Transparent;
            axisCurve.Color = Color.FromArgb(30, rightFillColor);
            rightChart.AddCurve(-5, axisCurve);
 
            if (testLogic != null)
            {
                ShowHideNoise();
            }
            
            // Must come last: the background fills were just cleared, and this call gives them
            // their two-point edges from the current axes.
            UpdateBoundaryCurves();
        }

        /// <summary>
        /// Recreates the curve of each measurement to show. ClearTests first empties the previous
        /// set, then each test gets a new LineCurve and a TestUI from CreateTestUi, collected in
        /// testUis. SN_CURVE and NOISE_CURVE groups are skipped here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTestDataCurves()
        {
            if (!showMeasurements)
            {
                return;
            }
            ClearTests();
            bool bUpdatePlot = false;

            foreach (var testData in mainLogic.SessionLogic.GetTestDataToShow())
            {
                if (testData.TestGroup() != REMCommon.MeasurementGroup.SN_CURVE &&
                    testData.TestGroup() != REMCommon.MeasurementGroup.NOISE_CURVE)
                {
                    // Measurements go on the left chart in primary coordinates. With both ears
                    // shown, a right-ear measurement goes on the right chart in secondary
                    // coordinates instead.
                    REMChart curChart = leftChart;
                    ZenveNo.MelleFen.CoordinateSystem currentCoordinateSystem = primaryCoordinates;
                    if (mainLogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both)
                    {
                        if (testData.EarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right)
                        {
                            curChart = rightChart;
                            currentCoordinateSystem = secondaryCoordinates;
                        }
                    }
                    ZenveNo.MelleFen.LineCurve curve = curChart.NewCurve<ZenveNo.MelleFen.LineCurve>();
                    curve.CoordinateSystem = currentCoordinateSystem;
                    // The curve is on its chart before CreateTestUi builds the view around it.
                    curChart.AddCurve(curve);
                    var tempTestCurve = CreateTestUi(testData, curve);
                    // CreateTestUi already called ShowAsHL with the same arguments just before
                    // returning.
                    tempTestCurve.ShowAsHL(leftChart.GetReverseYAxis(),
                        mainLogic.SessionManager.SelectedSession.ConversionSPLtoHL);
                    testUis.Add(tempTestCurve);
                    // Both charts are refreshed after every added test. bUpdatePlot records that a
                    // refresh happened, so the block below refreshes once when no test qualified,
                    // such as an empty list after ClearTests.
                    rightChart.UpdateUi();
                    leftChart.UpdateUi();
                    bUpdatePlot = true;
                }
            }
            if (!bUpdatePlot)
            {
                rightChart.UpdateUi();
                leftChart.UpdateUi();
            }

            // With a test logic present, its current test is highlighted among the new views.
            if (testLogic != null)
            {
                HighlightTestData(testLogic.TestDataSet.CurrentTest);
            }
        }

        /// <summary>
        /// Chooses the TestUI class for a measurement from its test type, decides the gain display,
        /// and wires the curve label's mouse and move events to this map. The curve is cast to
        /// LineCurve below, and AddTestDataCurves passes one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TestUI CreateTestUi(ZALNERO.REM.TestData.TestData testData, ZenveNo.MelleFen.Curve curve)
        {
            // The right chart is passed as a second window only for one-ear views. It is null with
            // both ears, when the right chart carries right-ear measurements.
            var testWindowSplMono = rightChart;
            if (mainLogic.CurrentEarSide == ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both)
            {
                testWindowSplMono = null;
            }

            ZenveNo.MelleFen.FilledCurveExtendedManager localNoiseLevel = null;
            ZenveNo.MelleFen.FilledCurveExtendedManager localNoiseLevelForNt = null;

            // Each ear has its own pair of noise managers. A measurement with any other ear side
            // gets null for both.
            switch (testData.EarSide)
            {
                case ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left:
                    localNoiseLevel = curveManagerOne;
                    localNoiseLevelForNt = curveManagerTwo;
                    break;
                case ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right:
                    localNoiseLevel = curveManagerThree;
                    localNoiseLevelForNt = curveManagerFour;
                    break;
            }

            // isGain starts from the radio button and is then forced by type: false for
            // new-protocol SN_CURVE, true for DIRECTIONALITY and SCALE_MAP. Other types keep the
            // button's value.
            bool isGain = firstTypeRadioButton.Checked;
            TestUI test = null;

            switch (testData.Settings.TestType)
            {
                case REMCommon.REMTestType.SN_CURVE:
                    if (testData.Settings.OldProtocol)
                    {
                        test = new TestUICommon(testData, curve);
                    }
                    else
                    {
                        test = new TestUICommonResponse(testData, curve);
                        isGain = false;
                    }
                    break;
                case REMCommon.REMTestType.DIRECTIONALITY:
                    test = new TestUIDirectionality(testData, curve);
                    isGain = true;
                    break;
                case REMCommon.REMTestType.NOISE_LEVELS:
                    test = new ExtendedTests.PercentileCurveView(testData, curve, localNoiseLevel);
                    break;
                case REMCommon.REMTestType.FITTING_STIMULUS:
                case REMCommon.REMTestType.FITTING_PAR:
                    test = new TestUICommonResponse(testData, curve);
                    break;
                // SCALE_MAP views get the right chart or null, the secondary coordinates, and both
                // noise managers of the measurement's ear.
                case REMCommon.REMTestType.SCALE_MAP:
                    test = new PercentileOverlays.PercentileTestUI(testData, curve, testWindowSplMono, secondaryCoordinates,
                        localNoiseLevel,
                        localNoiseLevelForNt);
                    isGain = true;
                    break;
                case REMCommon.REMTestType.NOISE_MD_OVERVIEW:
                case REMCommon.REMTestType.NOISE_OVERVIEW:
                case REMCommon.REMTestType.NOISE_CORRELATION_LEVELS:
                    break;
                default:
                    test = new TestUICommon(testData, curve);
                    break;
            }

            // The mapping is inverted: isGain true sets ShowCurveAsGain false and passes false to
            // AddRemoveCurves, and isGain false sets both to true. Example: a DIRECTIONALITY test
            // always ends with ShowCurveAsGain false.
            if (isGain)
            {
                testData.ShowCurveAsGain = false;
                test.AddRemoveCurves(false);
            }
            else
            {
                testData.ShowCurveAsGain = true;
                test.AddRemoveCurves(true);
            }
            test.ShowAsHL(leftChart.GetReverseYAxis(), mainLogic.SessionManager.SelectedSession.ConversionSPLtoHL);
            
            // Clicking the label opens the context menu, entering and leaving it shows and hides a
            // tooltip, and moving it records a pending label position.
            var lineCurve = (ZenveNo.MelleFen.LineCurve)curve;
            lineCurve.CurveTextMarker.MouseClicked += ShowCurveContextMenu2;
            lineCurve.CurveTextMarker.MouseEnter += OnShowCurveTooltip;
            lineCurve.CurveTextMarker.MouseLeave += OnHideTooltip;
            lineCurve.CurveTextMarker.MarkerMoved += SetPendingLabelPosition;

            // A REFERENCE_SINGLE measurement has a second reference curve in its view, which is
            // cast to PercentileTestUI. That curve's label gets the same four handlers when the
            // view returns one.
            if (testData.TestGroup() == REMCommon.MeasurementGroup.REFERENCE_SINGLE)
            {
                var localTest = (PercentileOverlays.PercentileTestUI)test;
                ZenveNo.MelleFen.LineCurve localCurveSnr = (ZenveNo.MelleFen.LineCurve)localTest.GetReferenceCurve();
                if (localCurveSnr != null)
                {
                    localCurveSnr.CurveTextMarker.MouseClicked += ShowCurveContextMenu2;
                    localCurveSnr.CurveTextMarker.MouseEnter += OnShowCurveTooltip;
                    localCurveSnr.CurveTextMarker.MouseLeave += OnHideTooltip;
                    localCurveSnr.CurveTextMarker.MarkerMoved += SetPendingLabelPosition;
                }
            }

            // Label movability follows CurveLabelsMovable, and UpdateCurve runs last, after every
            // setting above is applied.
            test.MakeCurveLabelsMovable(CurveLabelsMovable);
            test.UpdateCurve();

            return test;
        }

        /// <summary>
        /// Builds a text label for a point, rounding X (Hz) and Y (dB SPL) to whole numbers with
        /// halves away from zero. For example, (1000.5, 62.5) gives 1001 and 63, and a Y of -2.5
        /// gives -3. The pieces between and around the numbers come from resource strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatPointLabel(ZenveNo.GeneralSuiteAndModuleInterface.XYPoint yPoint)
        {
            int frequency = (int)Math.Round(yPoint.X, MidpointRounding.AwayFromZero);
            int soundPressureLevel = (int)Math.Round(yPoint.Y, MidpointRounding.AwayFromZero);
            string retVal = frequency + StringLookup2.ResourceStrings.GetString(14282) + REMCommon.Properties.Resource.textHz + StringLookup2.ResourceStrings.GetString(14288) + soundPressureLevel + StringLookup2.ResourceStrings.GetString(14296) + REMCommon.Properties.Resource.textDBSPL;
            return retVal;
        }

        /// <summary>
        /// Removes the three cursor lines and the cursor label from both charts, since they may sit
        /// on either, then nulls each field. cursorLineB marks that a cursor exists: when it is
        /// null nothing else is touched, and after this call it is null, so a second call returns
        /// at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveCursorLines()
        {
            if (cursorLineB == null)
            {
                return;
            }
            leftChart.RemoveCurve(cursorLineB);
            rightChart.RemoveCurve(cursorLineB);
            cursorLineB = null;
            leftChart.RemoveCurve(cursorLineA);
            rightChart.RemoveCurve(cursorLineA);
            cursorLineA = null;
            leftChart.RemoveMarker(cursorLabel);
            rightChart.RemoveMarker(cursorLabel);
            cursorLabel = null;
            leftChart.RemoveCurve(cursorLineC);
            rightChart.RemoveCurve(cursorLineC);
            cursorLineC = null;
        }
    }
}
