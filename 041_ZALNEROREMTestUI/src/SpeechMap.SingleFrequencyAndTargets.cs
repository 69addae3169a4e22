/*
 * Draws and maintains the curves on the two SpeechMap charts: a live single-frequency pair, frozen
 * measurement curves, target curves, and the Y axis setup they depend on. Left-ear or single-ear
 * content goes to leftChart with primaryCoordinates; when both ears are active, right-ear content
 * goes to rightChart with secondaryCoordinates. UpdateSingleFrequencyMarkers,
 * SetSingleFrequencyCurves and FreezeCurve re-post themselves to the UI thread with BeginInvoke
 * before touching the charts. The reversed Y axis of leftChart is the switch for showing HL
 * instead of SPL. UpdateAxes orders the axis limits, reconverts the test curves and then calls
 * AddTargetCurves, which clears and rebuilds every target curve through the shared
 * targetLineCurves list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.TestData;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.FittingPrescription;
using ZenveNo.UI;
using REMCommon;

namespace ZALNERO.REM.TestUI
{
    public partial class SpeechMap : UserControl, IContentClient, ICurveUpdates
    {
        #region Private member

        /// <summary>
        /// Resets the stored test for the ear of testData and removes the active test's curves. It
        /// then notifies curve-list listeners, makes the first test of the current ear that has
        /// measurement data the current test, and redraws the test-data curves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeviceStatusChangedTrigger(TestData.TestData testData)
        {

            // Left and Right are checked separately, so a testData with EarSide.Both clears
            // neither reference.
            if (testData.EarSide == EarSide.Left)
            {
                leftEarTest = null;
            }

            if (testData.EarSide == EarSide.Right)
            {
                rightEarTestUi = null;
            }

            if (activeTestUi != null)
            {
                // The previously active test's curves are removed before another test may be
                // selected below.
                activeTestUi.RemoveCurves();
            }

            // curveListUpdated is null when nothing has subscribed, and invoking it then would
            // throw a NullReferenceException.
            if (curveListUpdated != null)
            {
                curveListUpdated();
            }

            // The break means only the first match is selected; if no test of the current ear has
            // measurements, CurrentTest and the selection stay unchanged.
            foreach (TestUI curTestUi in testUis)
            {
                if (curTestUi.TestData.EarSide == mainLogic.CurrentEarSide && curTestUi.TestData.MeasurementData.Count > 0)
                {
                    testLogic.TestDataSet.CurrentTest = curTestUi.TestData;
                    SelectTestUi(curTestUi);
                    break;
                }
            }

            // Runs whether or not a test was selected above.
            AddTestDataCurves();
        }

        /// <summary>
        /// Keeps a pair of red line curves, one on each chart. A non-bar call while the pair exists
        /// removes it, a call with no pair creates it, and a bar call with an existing pair
        /// replaces the data of only one curve, alternating between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCurvePair(bool isBarCurve, List<XYPoint> newCurve)
        {
            // Removal tests only lineCurveTwo, because both curves are created and cleared
            // together in this method.
            if (!isBarCurve && lineCurveTwo != null)
            {
                rightChart.RemoveCurve(lineCurveTwo);
                lineCurveTwo = null;
                leftChart.RemoveCurve(lineCurveOne);
                lineCurveOne = null;
            }

            else if (lineCurveTwo == null)
            {
                // Reached whenever no pair exists, for bar and non-bar calls alike, so a non-bar
                // call with no pair creates one instead of doing nothing.
                lineCurveTwo = rightChart.NewCurve<LineCurve>();
                lineCurveTwo.CoordinateSystem = secondaryCoordinates;
                lineCurveTwo.DataList = newCurve;
                lineCurveTwo.Color = Color.Red;
                rightChart.AddCurve(lineCurveTwo);


                lineCurveOne = leftChart.NewCurve<LineCurve>();
                lineCurveOne.CoordinateSystem = primaryCoordinates;
                // Both curves are given newCurve, so they start out showing the same data until
                // the alternating updates below diverge them.
                lineCurveOne.DataList = newCurve;
                lineCurveOne.Color = Color.Red;
                leftChart.AddCurve(lineCurveOne);
            }

            else
            {
                // alternateCurve chooses the chart: when it is true the right curve gets the new
                // data, otherwise the left one does.
                if (alternateCurve)
                    lineCurveTwo.DataList = newCurve;
                else
                    lineCurveOne.DataList = newCurve;
            }
            // Toggled on every call, including create and remove. Example: if alternateCurve is
            // false after a create, the next bar call updates lineCurveOne and the one after that
            // updates lineCurveTwo.
            alternateCurve = !alternateCurve;
        }

        #endregion


        #region SingleFrequencyMethods

        /// <summary>
        /// Handler of testLogic.UpdateSingleFrequencyCurveEvent. Relabels and moves the text
        /// markers of primaryCurve and secondaryCurve, clamping each marker inside a margin of its
        /// own X axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSingleFrequencyMarkers()
        {
            // Off the UI thread the call is only queued to the UI thread, so pointIndex and the
            // curves are read and changed on the UI thread alone.
            if (this.InvokeRequired)
            {
                BeginInvoke(new UpdateSingleFrequencyCurve(UpdateSingleFrequencyMarkers));
            }
            else
            {
                // primaryCurve is null once SetSingleFrequencyCurves has been called with false,
                // so a call queued before the stop does nothing.
                if (primaryCurve == null)
                    return;
                else if (pointIndex % 5 != 0)
                {
                    // Throttling: only calls where pointIndex is a multiple of 5 redraw. After a
                    // reset to 0, the 1st, 6th, 11th and later such calls move the markers, and
                    // the calls in between only count.
                    pointIndex++;
                    return;
                }

                // Incremented before drawing so the next four calls are skipped.
                pointIndex++;

                //BarCurve
                if (primaryCurve.GetType() == typeof(BarCurve))
                {
                    ((BarCurve)primaryCurve).CurveTextMarker.AutoMarkerPosition = false;
                    ((BarCurve)primaryCurve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();

                    // For bar curves the marker X comes from the curve's first data point.
                    double x = primaryCurve.DataList[0].X;
                    double minValue = primaryCurve.CoordinateSystem.XAxis.Min;
                    double maxValue = primaryCurve.CoordinateSystem.XAxis.Max;

                    // The margin depends on the axis span. A span under 1000 loses 13 at each end;
                    // a wider span loses 200 at the minimum and 8000 at the maximum. Example: an
                    // axis from 100 to 10000 allows 300 to 2000, so a point at 4000 puts the
                    // marker at 2000.
                    if (maxValue - minValue < 1000)
                    {
                        minValue += 13;
                        maxValue -= 13;
                    }
                    else
                    {
                        minValue += 200;
                        maxValue -= 8000;
                    }

                    // Min is applied after Max, so if the margins cross, maxValue wins. This
                    // happens for a span of at least 1000 but under 8200, where the marker lands
                    // at maxValue.
                    x = Math.Max(x, minValue);
                    x = Math.Min(x, maxValue);

                    ((BarCurve)primaryCurve).CurveTextMarker.Position = new XYPoint(
                        x,
                        (primaryCurve.DataList[0].Y + 13));



                    ((BarCurve)secondaryCurve).CurveTextMarker.AutoMarkerPosition = false;
                    ((BarCurve)secondaryCurve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();

                    // The secondary marker is clamped against its own coordinate system, which can
                    // have a different range from the primary one.
                    x = secondaryCurve.DataList[0].X;
                    minValue = secondaryCurve.CoordinateSystem.XAxis.Min;
                    maxValue = secondaryCurve.CoordinateSystem.XAxis.Max;

                    if (maxValue - minValue < 1000)
                    {
                        minValue += 13;
                        maxValue -= 13;
                    }
                    else
                    {
                        minValue += 200;
                        maxValue -= 8000;
                    }

                    x = Math.Max(x, minValue);
                    x = Math.Min(x, maxValue);

                    ((BarCurve)secondaryCurve).CurveTextMarker.Position = new XYPoint(
                        x,
                        (secondaryCurve.DataList[0].Y + 13));
                }

                //LineCurve
                else
                {
                    ((LineCurve)primaryCurve).CurveTextMarker.AutoMarkerPosition = false;
                    ((LineCurve)primaryCurve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();

                    // For line curves the marker X comes from the test logic's current frequency
                    // rather than from the data list.
                    double x = testLogic.SingleFrequencyFrequencyLevel;
                    double minValue = primaryCurve.CoordinateSystem.XAxis.Min;
                    double maxValue = primaryCurve.CoordinateSystem.XAxis.Max;

                    if (maxValue - minValue < 1000)
                    {
                        minValue += 13;
                        maxValue -= 13;
                    }
                    else
                    {
                        minValue += 200;
                        maxValue -= 8000;
                    }

                    x = Math.Max(x, minValue);
                    x = Math.Min(x, maxValue);

                    ((LineCurve)primaryCurve).CurveTextMarker.Position = new XYPoint(
                        x,
                        (testLogic.SingleFrequencyOutputLevel + 20));

                    ((LineCurve)secondaryCurve).CurveTextMarker.AutoMarkerPosition = false;
                    ((LineCurve)secondaryCurve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();

                    // Uses the same clamping against the secondary axis; its Y is the input level
                    // plus 20, where the primary marker uses the output level.
                    x = testLogic.SingleFrequencyFrequencyLevel;
                    minValue = secondaryCurve.CoordinateSystem.XAxis.Min;
                    maxValue = secondaryCurve.CoordinateSystem.XAxis.Max;

                    if (maxValue - minValue < 1000)
                    {
                        minValue += 13;
                        maxValue -= 13;
                    }
                    else
                    {
                        minValue += 200;
                        maxValue -= 8000;
                    }

                    x = Math.Max(x, minValue);
                    x = Math.Min(x, maxValue);

                    ((LineCurve)secondaryCurve).CurveTextMarker.Position = new XYPoint(
                        x,
                        (testLogic.SingleFrequencyIntputLevel + 20));
                }
                // Both charts are refreshed once, after both markers have moved.
                leftChart.UpdateUi();
                rightChart.UpdateUi();
            }
        }
        /// <summary>
        /// Starts or stops the live single-frequency display. With true it builds one curve per
        /// chart, line curves when lineBar is true and bar curves otherwise, and subscribes the
        /// marker updater. With false it unsubscribes and removes both curves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSingleFrequencyCurves(bool isSingleFrequency, bool lineBar, List<XYPoint> input, List<XYPoint> output)
        {
            if (this.InvokeRequired)
            {
                // The arguments are passed on so the queued call repeats this one on the UI
                // thread, and the return keeps this thread away from the charts.
                BeginInvoke(new SingleFrequencyDelegate(SetSingleFrequencyCurves), new object[] { isSingleFrequency, lineBar, input, output });
                return;
            }
            if (isSingleFrequency)
            {

                // The marker updater subscribed here reads primaryCurve and secondaryCurve, which
                // are assigned below.
                testLogic.UpdateSingleFrequencyCurveEvent += UpdateSingleFrequencyMarkers;
                // Reset so the first event after starting moves the markers at once, because 0 % 5
                // == 0.
                pointIndex = 0;

                if (lineBar)
                {
                    // Both curves always get the same type, which UpdateSingleFrequencyMarkers
                    // relies on when it casts secondaryCurve according to primaryCurve's type.
                    primaryCurve = leftChart.NewCurve<LineCurve>();
                    secondaryCurve = rightChart.NewCurve<LineCurve>();
                }
                else
                {
                    primaryCurve = leftChart.NewCurve<BarCurve>();
                    secondaryCurve = rightChart.NewCurve<BarCurve>();
                }

                primaryCurve.CoordinateSystem = primaryCoordinates;
                secondaryCurve.CoordinateSystem = secondaryCoordinates;
                // The left (primary) curve shows output and the right (secondary) curve shows
                // input, matching the output and input levels that UpdateSingleFrequencyMarkers
                // uses for their markers.
                primaryCurve.DataList = output;

                // With a reversed Y axis the charts show HL, so the SPL data is converted;
                // leftChart's flag decides for both curves.
                if (leftChart.GetReverseYAxis())
                {
                    primaryCurve.DataList = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL((List<XYPoint>)primaryCurve.DataList);
                }

                secondaryCurve.DataList = input;

                if (leftChart.GetReverseYAxis())
                {
                    secondaryCurve.DataList = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL((List<XYPoint>)secondaryCurve.DataList);
                }

                Color curveColor;
                // Any side other than Left, including Both, uses the right-ear color.
                if (mainLogic.CurrentEarSide == EarSide.Left)
                {
                    curveColor = Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorLeft);
                }
                else
                {
                    curveColor = Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorRight);
                }
                primaryCurve.Color = curveColor;
                secondaryCurve.Color = curveColor;

                // The width property belongs to the concrete curve type, so the cast follows
                // lineBar.
                if (!lineBar)
                {
                    ((BarCurve)primaryCurve).BarWidth = 3;
                    ((BarCurve)secondaryCurve).BarWidth = 3;
                }
                else
                {
                    ((LineCurve)primaryCurve).LineWidth = 3;
                    ((LineCurve)secondaryCurve).LineWidth = 3;
                }

                leftChart.AddCurve(primaryCurve);
                rightChart.AddCurve(secondaryCurve);

                if (!lineBar)
                {
                    ((BarCurve)primaryCurve).TextMarkerVisible = true;
                    ((BarCurve)secondaryCurve).TextMarkerVisible = true;
                }
                else
                {
                    ((LineCurve)primaryCurve).TextMarkerVisible = true;
                    ((LineCurve)secondaryCurve).TextMarkerVisible = true;
                }
                // DataChanged is called last, after data, color, width and marker visibility are
                // set.
                primaryCurve.DataChanged();
                secondaryCurve.DataChanged();
            }
            else
            {
                // Unsubscribing first stops further marker updates from starting; a call already
                // queued still meets the null check on primaryCurve.
                testLogic.UpdateSingleFrequencyCurveEvent -= UpdateSingleFrequencyMarkers;
                // The null checks let a stop run even when no curves were ever created.
                if (primaryCurve != null)
                    leftChart.RemoveCurve(primaryCurve);
                if (secondaryCurve != null)
                    rightChart.RemoveCurve(secondaryCurve);

                leftChart.UpdateUi();
                rightChart.UpdateUi();

                // Cleared after removal so later marker updates return early.
                primaryCurve = null;
                secondaryCurve = null;
            }
        }

        #endregion

        /// <summary>
        /// Keeps a finished measurement as a new line curve. It picks the chart for testData's ear,
        /// wraps the curve in a TestUI, stores the TestUI in testUis and rebuilds the target
        /// curves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreezeCurve(TestData.TestData testData)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FreezeCurveDelegate(FreezeCurve), new object[] { testData });
            }
            else
            {
                // The test information text is emptied each time a curve is frozen.
                testInformations.Text = "";

                // Curve
                LineCurve curveLine;

                // A right-ear test goes on rightChart only when both ears are active; in
                // single-ear mode every frozen curve goes on leftChart with primaryCoordinates.
                if (mainLogic.CurrentEarSide == EarSide.Both)
                {
                    if (testData.EarSide == EarSide.Left)
                    {
                        curveLine = leftChart.NewCurve<LineCurve>();
                        curveLine.CoordinateSystem = primaryCoordinates;
                        leftChart.AddCurve(curveLine);
                    }
                    else
                    {
                        curveLine = rightChart.NewCurve<LineCurve>();
                        curveLine.CoordinateSystem = secondaryCoordinates;
                        rightChart.AddCurve(curveLine);
                    }
                }
                else
                {
                    curveLine = leftChart.NewCurve<LineCurve>();
                    curveLine.CoordinateSystem = primaryCoordinates;
                    leftChart.AddCurve(curveLine);
                }

                // CreateTestUi receives the curve after it has already been added to its chart.
                TestUI testUI = CreateTestUi(testData, curveLine); // add new TestUI

                // The new TestUI gets the current HL or SPL view at once, because UpdateAxes
                // converts only the TestUIs already in testUis.
                testUI.ShowAsHL(leftChart.GetReverseYAxis(), mainLogic.SessionManager.SelectedSession.ConversionSPLtoHL);
                testUis.Add(testUI);
                // Target curves are rebuilt after every freeze; AddTargetCurves does nothing while
                // isEnabled is false.
                AddTargetCurves();

                // Set current TestUI

                SelectTestUi(activeTestUi);
                // The reselection above keeps activeTestUi, not the new TestUI, as the selected
                // test before both charts are redrawn.
                rightChart.UpdateUi();
                leftChart.UpdateUi();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearTargetCurves()
        {
            // The curve is removed from both charts because targetLineCurves holds curves from either
            // chart. Unhooking the marker handler keeps removed curves from opening the context
            // menu.
            foreach (LineCurve curve in targetLineCurves)
            {
                curve.CurveTextMarker.MouseClicked -= ShowCurveContextMenu;
                leftChart.RemoveCurve(curve);
                rightChart.RemoveCurve(curve);
            }
            // The list is cleared after the loop because changing a List<T> inside its own foreach
            // throws an InvalidOperationException; AddTargetCurves then refills the emptied list.
            targetLineCurves.Clear();
        }

        /// <summary>
        /// Rebuilds every target curve from scratch. It draws each non-empty target from the
        /// session logic that the radio buttons allow, then the temporary targets of testLogic, and
        /// records all of them in targetLineCurves for the next clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTargetCurves()
        {
            // Nothing is drawn or cleared while isEnabled is false, so existing target curves
            // stay as they are.
            if (!isEnabled)
                return;

            // Clearing first keeps repeated calls from stacking duplicate curves and click-handler
            // subscriptions.
            ClearTargetCurves();

            LineCurve curveLine;
            foreach (TargetData targetData in mainLogic.SessionLogic.GetTargetDataToShow())
            {
                // Targets with no points are skipped, and their Hide flag keeps its previous
                // value.
                if (targetData.TargetDataList.Count > 0)
                {
                    // LoudnessDischarge targets show only when firstTypeRadioButton is checked,
                    // and LoudnessComfortable targets only when gainRadioButton is checked. The
                    // result is written back to targetData.Hide, so the target object records its
                    // own visibility.
                    if (targetData.TestType == REMTestType.LoudnessDischarge && !firstTypeRadioButton.Checked)
                    {
                        targetData.Hide = true;
                    }
                    else if (targetData.TestType == REMTestType.LoudnessComfortable && !gainRadioButton.Checked)
                    {
                        targetData.Hide = true;
                    }
                    else
                    {
                        targetData.Hide = false;
                        // Uses the same chart rule as FreezeCurve: left chart unless both ears are
                        // active and the target is not a left-ear target.
                        if (mainLogic.CurrentEarSide == EarSide.Both)
                        {
                            if (targetData.EarSide == EarSide.Left)
                            {
                                curveLine = leftChart.NewCurve<LineCurve>();
                                curveLine.CoordinateSystem = primaryCoordinates;
                                leftChart.AddCurve(curveLine);
                            }
                            else
                            {
                                curveLine = rightChart.NewCurve<LineCurve>();
                                curveLine.CoordinateSystem = secondaryCoordinates;
                                rightChart.AddCurve(curveLine);
                            }
                        }
                        else
                        {
                            curveLine = leftChart.NewCurve<LineCurve>();
                            curveLine.CoordinateSystem = primaryCoordinates;
                            leftChart.AddCurve(curveLine);
                        }

                        // Register click event to the Marker of the Target Curves
                        curveLine.CurveTextMarker.MouseClicked += ShowCurveContextMenu;

                        // The target's list is assigned first and then replaced by
                        // ConvertSPLtoHL's result when the axis shows HL.
                        curveLine.DataList = targetData.TargetDataList;
                        if (leftChart.GetReverseYAxis())
                        {
                            curveLine.DataList = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL((List<XYPoint>)curveLine.DataList);
                        }

                        // Each curve gets its own new 8-pixel font object.
                        curveLine.CurveTextMarker.Font = new Font("Times New Roman", 8, FontStyle.Regular, GraphicsUnit.Pixel);
                        // Recorded so the next ClearTargetCurves removes this curve and unhooks
                        // its click handler.
                        targetLineCurves.Add(curveLine);
                        curveLine.TextMarkerVisible = true;

                        // Under a BBModel prescription, a BBModel or LoudnessDischarge target at
                        // input level 90 is labeled Unmasked in red; every other target is gray
                        // and labeled by TargetHandle(). TargetLogic is null-checked before its
                        // prescription type is read.
                        if (mainLogic.SessionLogic.TargetLogic != null && mainLogic.SessionLogic.TargetLogic.FittingPrescriptionType == FittingPrescriptionType.BBModel && (targetData.TestType == REMTestType.BBModel || targetData.TestType == REMTestType.LoudnessDischarge) && targetData.InputLevel == 90)
                        {
                            curveLine.CurveTextMarker.Text = "Unmasked";
                            curveLine.Color = Color.Red;
                        }
                        else
                        {
                            curveLine.CurveTextMarker.Text = targetData.TargetHandle();
                            curveLine.Color = Color.Gray;
                        }

                        // The label was turned on above and is hidden again unless the running
                        // test is BBModel, so only BBModel tests show target labels.
                        if (testLogic.TestType != REMTestType.BBModel)
                            curveLine.TextMarkerVisible = false;
                    }
                }
            }
            // The general temporary target always goes on leftChart, whatever the ear mode.
            if (testLogic != null && testLogic.TemporaryTarget != null && testLogic.TemporaryTarget.TargetDataList.Count > 0)
            {
                LineCurve temporaryCurve = leftChart.NewCurve<LineCurve>();
                temporaryCurve.CoordinateSystem = primaryCoordinates;
                leftChart.AddCurve(temporaryCurve);
                temporaryCurve.DataList = testLogic.TemporaryTarget.TargetDataList;
                if (leftChart.GetReverseYAxis())
                {
                    temporaryCurve.DataList = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL((List<XYPoint>)temporaryCurve.DataList);
                }
                targetLineCurves.Add(temporaryCurve);
                temporaryCurve.TextMarkerVisible = true;
                temporaryCurve.CurveTextMarker.Font = new Font("Times New Roman", 8, FontStyle.Regular, GraphicsUnit.Pixel);
                temporaryCurve.CurveTextMarker.Text = testLogic.TemporaryTarget.TargetHandle();
                temporaryCurve.CurveTextMarker.MouseClicked += ShowCurveContextMenu;
                temporaryCurve.Color = Color.Gray;
                if (testLogic.TestType != REMTestType.BBModel)
                    temporaryCurve.TextMarkerVisible = false;
            }

            // The per-ear temporary targets are drawn only when both ears are active: the left one
            // on leftChart and the right one on rightChart.
            if (testLogic != null && testLogic.TemporaryTargetLeft != null && testLogic.TemporaryTargetLeft.TargetDataList.Count > 0 && mainLogic.CurrentEarSide == EarSide.Both)
            {
                LineCurve temporaryCurve = leftChart.NewCurve<LineCurve>();
                temporaryCurve.CoordinateSystem = primaryCoordinates;
                leftChart.AddCurve(temporaryCurve);
                temporaryCurve.DataList = testLogic.TemporaryTargetLeft.TargetDataList;
                if (leftChart.GetReverseYAxis())
                {
                    temporaryCurve.DataList = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL((List<XYPoint>)temporaryCurve.DataList);
                }
                targetLineCurves.Add(temporaryCurve);
                temporaryCurve.TextMarkerVisible = true;
                temporaryCurve.CurveTextMarker.Font = new Font("Times New Roman", 8, FontStyle.Regular, GraphicsUnit.Pixel);
                temporaryCurve.CurveTextMarker.Text = testLogic.TemporaryTargetLeft.TargetHandle();
                temporaryCurve.CurveTextMarker.MouseClicked += ShowCurveContextMenu;
                temporaryCurve.Color = Color.Gray;
                if (testLogic.TestType != REMTestType.BBModel)
                    temporaryCurve.TextMarkerVisible = false;
            }

            if (testLogic != null && testLogic.TemporaryTargetRight != null && testLogic.TemporaryTargetRight.TargetDataList.Count > 0 && mainLogic.CurrentEarSide == EarSide.Both)
            {
                LineCurve temporaryCurve = rightChart.NewCurve<LineCurve>();
                temporaryCurve.CoordinateSystem = secondaryCoordinates;
                rightChart.AddCurve(temporaryCurve);
                temporaryCurve.DataList = testLogic.TemporaryTargetRight.TargetDataList;
                // Conversion of this right-chart curve also follows leftChart's reversed flag, as
                // everywhere else here.
                if (leftChart.GetReverseYAxis())
                {
                    temporaryCurve.DataList = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL((List<XYPoint>)temporaryCurve.DataList);
                }
                targetLineCurves.Add(temporaryCurve);
                temporaryCurve.TextMarkerVisible = true;
                temporaryCurve.CurveTextMarker.Font = new Font("Times New Roman", 8, FontStyle.Regular, GraphicsUnit.Pixel);
                temporaryCurve.CurveTextMarker.Text = testLogic.TemporaryTargetRight.TargetHandle();
                temporaryCurve.CurveTextMarker.MouseClicked += ShowCurveContextMenu;
                temporaryCurve.Color = Color.Gray;
                if (testLogic.TestType != REMTestType.BBModel)
                    temporaryCurve.TextMarkerVisible = false;
            }
            // Both charts are redrawn once, after all target curves are built.
            rightChart.UpdateUi();
            leftChart.UpdateUi();
        }

        /// <summary>
        /// Applies the HL or SPL view to both charts. It orders the Y axis limits to match
        /// leftChart's reversed flag, relabels the axes, refreshes the boundary and speech-banana
        /// curves, converts every TestUI, sets the unit text and finally rebuilds the target
        /// curves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAxes()
        {
            // The current limits are read first because the assignments below overwrite them.
            double addMinValueRightDiagram = primaryCoordinates.YAxis.Min;
            double addMaxValueRightDiagram = primaryCoordinates.YAxis.Max;
            Axis yAxis1 = primaryCoordinates.YAxis;

            double addMinValueLeftDiagram = secondaryCoordinates.YAxis.Min;
            double addMaxValueLeftDiagram = secondaryCoordinates.YAxis.Max;
            Axis yAxis2 = secondaryCoordinates.YAxis;
            // Changing axis max and axis min

            if (leftChart.GetReverseYAxis())
            {
                // Reversed: Min takes the larger limit and Max the smaller, whatever order they
                // were stored in, so repeated calls give the same result. Example: limits 0 and
                // 120 become Min 120 and Max 0, with labels from GetRange(0, 120).
                yAxis1.Min = Math.Max(addMinValueRightDiagram, addMaxValueRightDiagram);
                yAxis1.Max = Math.Min(addMinValueRightDiagram, addMaxValueRightDiagram);
                yAxis1.AddMultipleLabels(1, YaxisDefines.GetRange(yAxis1.Max, yAxis1.Min));

                yAxis2.Min = Math.Max(addMinValueLeftDiagram, addMaxValueLeftDiagram);
                yAxis2.Max = Math.Min(addMinValueLeftDiagram, addMaxValueLeftDiagram);
                yAxis2.AddMultipleLabels(1, YaxisDefines.GetRange(yAxis2.Max, yAxis2.Min));
            }
            else
            {
                // Normal: Min is the smaller limit and Max the larger, and the labels use
                // GetRange(Min, Max).
                yAxis1.Min = Math.Min(addMinValueRightDiagram, addMaxValueRightDiagram);
                yAxis1.Max = Math.Max(addMinValueRightDiagram, addMaxValueRightDiagram);
                yAxis1.AddMultipleLabels(1, YaxisDefines.GetRange(yAxis1.Min, yAxis1.Max));

                yAxis2.Min = Math.Min(addMinValueLeftDiagram, addMaxValueLeftDiagram);
                yAxis2.Max = Math.Max(addMinValueLeftDiagram, addMaxValueLeftDiagram);
                yAxis2.AddMultipleLabels(1, YaxisDefines.GetRange(yAxis2.Min, yAxis2.Max));
            }

            // The boundary curves, the cursor and the speech-banana curves are refreshed only
            // after both axes have their new limits.
            UpdateBoundaryCurves();

            HideCursor();

            AddSpeechBananaCurves();

            // ShowAsHL or ShowAsSPL for all TestUI
            foreach (TestUI curTestUi in testUis)
            {
                // Every stored TestUI is switched to HL or back to SPL using the session's
                // conversion data.
                curTestUi.ShowAsHL(leftChart.GetReverseYAxis(), mainLogic.SessionManager.SelectedSession.ConversionSPLtoHL);
            }

            Axis yAxisRightChart = primaryCoordinates.YAxis;
            Axis yAxisLeftChart = secondaryCoordinates.YAxis;
            // dB HL units and the zero dB line require both the reversed axis and SPLtoHLExists.
            // Otherwise the units follow gainRadioButton (gain or SPL) and the zero dB line is
            // hidden.
            if (leftChart.GetReverseYAxis() && mainLogic.SessionManager.SelectedSession.SPLtoHLExists)
            {
                yAxisRightChart.SetUnits(REMCommon.Properties.Resource.textDBHL, 1.0);
                yAxisLeftChart.SetUnits(REMCommon.Properties.Resource.textDBHL, 1.0);
                leftChart.ShowZeroDbLine = rightChart.ShowZeroDbLine = true;
            }
            else
            {
                if (gainRadioButton.Checked)
                {
                    yAxisRightChart.SetUnits(REMCommon.Properties.Resource.textDB_Gain, 1.0);
                    yAxisLeftChart.SetUnits(REMCommon.Properties.Resource.textDB_Gain, 1.0);
                }
                else
                {
                    yAxisRightChart.SetUnits(REMCommon.Properties.Resource.textDBSPL, 1.0);
                    yAxisLeftChart.SetUnits(REMCommon.Properties.Resource.textDBSPL, 1.0);
                }
                leftChart.ShowZeroDbLine = rightChart.ShowZeroDbLine = false;
            }

            // Targets are rebuilt last so their data is converted with the flag now in effect;
            // while isEnabled is false they are left unchanged.
            AddTargetCurves();
        }
    }
}
