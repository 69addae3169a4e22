/*
 * Runs the chart interaction for the test screen. It draws and removes live single-frequency
 * curves when edit mode starts and ends, and shows modal instruction dialogs. It also handles
 * clicks and hovers on curve text markers, and mirrors the Y axes of every coordinate system when
 * the chart is reversed. A click on a marker goes to ShowCurveContextMenu, which picks the owning
 * TestUI and stores it in the shared curveView field. The delete, color and hide menu handlers
 * then act on that stored curveView, so they depend on that click having run first.
 * StoreLabelValue fills labelValue, which the next marker click writes into the test data when
 * labels are movable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZALNERO.HIT.MainLogic;
using ZenveNo.MelleFen;
using ZALNERO.HIT.HITCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.UI;

namespace ZALNERO.HIT.TestUI
{
    public partial class ContentArea : UserControl, ICurveUpdates
    {
        /// <summary>
        /// Edit single frequency
        /// </summary>
        /// <param name="editMode"> if set to <c>true</c> [edit mode].</param>
        /// <param name="sender">if set to <c>true</c> [sender].</param>		
        /// <param name="singleCurveList">The single curve list.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateSingleFrequencyCurves(bool editMode, bool sender, List<XYPoint> singleCurveList)
        {
            // A call from a worker thread is re-posted to the UI thread with BeginInvoke and the
            // same three arguments. BeginInvoke does not wait, so the caller goes on at once and
            // the body runs later on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SingleFrequencyDelegate(UpdateSingleFrequencyCurves), new object[] { editMode, sender, singleCurveList });
                return;
            }

            // Entering edit mode subscribes RefreshSingleFrequencyCurve to the test logic's update
            // event, and leaving unsubscribes it. The removal at the bottom works with a new
            // delegate because delegates compare equal by target and method. Two entries in a row
            // without an exit subscribe the handler twice.
            if (editMode)
            {
                testLogic.UpdateSingleFrequencyCurveEvent += new UpdateSingleFrequencyCurve(RefreshSingleFrequencyCurve);
                // The bar update counter restarts from zero each time edit mode begins.
                barUpdateCounter = 0;
                // This is an exact type comparison, so a subclass of either logic type takes the
                // single-curve branch below.
                if (testLogic.GetType() == typeof(HarmonicDistortionLogic) || testLogic.GetType() == typeof(IntermodulationDistortionLogic))
                {
                    // The caller's list reference is stored as it is, not copied, so later changes
                    // the caller makes to it are visible through frequencyPoints.
                    frequencyPoints = singleCurveList;
                    // Three bar curves, each 3 wide, are drawn at the same X. curve2 is shifted by
                    // -4 and curve1 by +4, while curve3 keeps its default offset between them.
                    curve3 = chart.NewCurve<BarCurve>();
                    curve1 = chart.NewCurve<BarCurve>();
                    curve2 = chart.NewCurve<BarCurve>();
                    (curve2 as BarCurve).BarOffset = -4;
                    (curve1 as BarCurve).BarOffset = 4;
                    (curve2 as BarCurve).BarWidth = 3;
                    (curve1 as BarCurve).BarWidth = 3;
                    (curve3 as BarCurve).BarWidth = 3;

                    // Only curve2 follows the ear side, taking the left or right ARGB color from
                    // the current test setup. curve1 is always black and curve3 red.
                    if (mainLogic.CurrentEarSide == EarSide.Left)
                    {
                        curve2.Color = Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorLeft);
                    }
                    else
                    {
                        curve2.Color = Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorRight);
                    }
                    // All three curves share the coordinate system chosen for the current test
                    // type.
                    curve2.CoordinateSystem = GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);
                    curve3.CoordinateSystem = GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);
                    curve1.CoordinateSystem = GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);
                    curve1.Color = Color.Black;
                    curve3.Color = Color.Red;
                    (curve3 as BarCurve).TextMarkerVisible = true;

                    // Initial bars are seeded only when the list holds exactly two points;
                    // otherwise the three curves are added empty. Each curve gets a point at
                    // height 0 in DataList and its value in DataList2, all at the first point's X.
                    // For example, [(1000, 40), (55, 30)] gives curve2 40, curve3 55 (the second
                    // point's X) and curve1 30, all at x 1000.
                    if (singleCurveList.Count == 2)
                    {
                        (curve2 as BarCurve).DataList.Add(new XYPoint(singleCurveList[0].X, 0));
                        (curve2 as BarCurve).DataList2.Add(new XYPoint(singleCurveList[0].X, singleCurveList[0].Y));
                        (curve3 as BarCurve).DataList.Add(new XYPoint(singleCurveList[0].X, 0));
                        (curve3 as BarCurve).DataList2.Add(new XYPoint(singleCurveList[0].X, singleCurveList[1].X));
                        (curve1 as BarCurve).DataList.Add(new XYPoint(singleCurveList[0].X, 0));
                        (curve1 as BarCurve).DataList2.Add(new XYPoint(singleCurveList[0].X, singleCurveList[1].Y));
                    }

                    // curve3 is added first, then curve2, then curve1.
                    chart.AddCurve(curve3);
                    chart.AddCurve(curve2);
                    chart.AddCurve(curve1);
                }
                else
                {
                    // The bool sender picks the curve kind: a 3-wide line curve when true, a
                    // 3-wide bar curve when false. Both have a visible text marker with automatic
                    // positioning turned off.
                    if (sender)
                    {
                        curve3 = chart.NewCurve<LineCurve>();
                        (curve3 as LineCurve).LineWidth = 3;
                        (curve3 as LineCurve).CurveTextMarker.AutoMarkerPosition = false;
                        (curve3 as LineCurve).TextMarkerVisible = true;
                    }
                    else
                    {
                        curve3 = chart.NewCurve<BarCurve>();
                        (curve3 as BarCurve).BarWidth = 3;
                        (curve3 as BarCurve).CurveTextMarker.AutoMarkerPosition = false;
                        (curve3 as BarCurve).TextMarkerVisible = true;
                    }
                    // The curve takes the caller's list itself, so points the caller adds later
                    // show up after the next DataChanged call.
                    curve3.DataList = singleCurveList;
                    curve3.CoordinateSystem = GetCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType);
                    curve3.Color = Color.Red;

                    chart.AddCurve(curve3);
                }
                // Only curve3 is notified here, in both branches; curve1 and curve2 in the bar
                // branch are not.
                curve3.DataChanged();
            }
            else
            {
                // Leaving edit mode detaches the refresh handler before the curves are taken off
                // the chart, so no refresh arrives for a removed curve after this point.
                testLogic.UpdateSingleFrequencyCurveEvent -= new UpdateSingleFrequencyCurve(RefreshSingleFrequencyCurve);

                // Each curve is removed only if it was created, since the single-curve branch
                // never creates curve1 or curve2.
                if (curve3 != null)
                {
                    chart.RemoveCurve(curve3);
                }
                if (curve2 != null)
                {
                    chart.RemoveCurve(curve2);
                }
                if (curve1 != null)
                {
                    chart.RemoveCurve(curve1);
                }
                // The chart is redrawn once after all removals.
                chart.UpdateUi();
                // Only curve3 is cleared here; curve1 and curve2 keep their references after being
                // removed.
                curve3 = null;
            }
        }

        /// <summary>
        /// Shows a intruction dialog
        /// </summary>
        /// <param name="messageText">The message text.</param>
        /// <param name="testType">Type of the test.</param>
        /// <param name="earSide">The ear side.</param>
        /// <returns>true if ok; false if cancel</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShowInstructions(string messageText, HITTestTypes testType, EarSide earSide)
        {
            if (this.InvokeRequired)
            {
                // Uses the blocking Invoke instead of BeginInvoke because the dialog's result must
                // be returned. A worker thread therefore waits here until the user closes the
                // dialog.
                return (bool)this.Invoke(new ShowInstuctionDelegate(ShowInstructions), new object[] { messageText, testType, earSide });
            }
            // Both branches show the same modal dialog, and only when the requested test type
            // equals the current test's type. A type mismatch returns false without showing
            // anything.
            if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == testType && testType == HITTestTypes.ChirpFrequencySweep)
            {
                InstructionsDialog dialog = new InstructionsDialog(messageText, testType, earSide);
                // ShowDialog blocks until the dialog closes; any result other than OK falls
                // through to return false.
                DialogResult dr = dialog.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    return true;
                }
            }
            else if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == testType)
            {
                InstructionsDialog dialog = new InstructionsDialog(messageText, testType, earSide);
                DialogResult dr = dialog.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ChangeCurveColor(object sender, EventArgs e)
        {
            // Only a line curve's color can be changed; for a bar curve the handler does nothing.
            // curveView is the test chosen by the last marker click in ShowCurveContextMenu.
            if (curveView.TestCurve is LineCurve)
            {
                ColorDialog colorDialog = new ColorDialog();
                DialogResult dr = colorDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    Color color = colorDialog.Color;
                    // The chosen color is stored in the test data as an ARGB int, the same form
                    // the other curve colors are read from.
                    curveView.TestData.CurveColor = color.ToArgb();
                }
                // The curve is redrawn even when the dialog was cancelled.
                curveView.UpdateCurve();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowCurveContextMenu(object sender, MouseEventArgs e)
        {
            // Marker clicks are ignored entirely while a test is running, so no selection, label
            // update or menu happens.
            if (runningState == TestRunningState.TestRunning)
                return;

            // First selection: find the test whose main line curve, or one of its additional line
            // curves, owns the clicked marker. For bar curves only the main curve's marker is matched.
            if (curveView == null)
            {
                // The loop does not stop at a match, so if several tests claimed the same marker
                // the last one would win. This first selection sets neither CurrentTest nor the
                // highlight.
                foreach (TestUI tests in testUis)
                {
                    if (tests.TestCurve.GetType() == typeof(LineCurve))
                    {
                        if ((tests.TestCurve as LineCurve).CurveTextMarker == sender)
                        {
                            curveView = tests;
                        }
                        if (curveView == null && tests.GetAdditionalCurves() != null)
                        {
                            for (int i = 0; i < tests.GetAdditionalCurves().Length; i++)
                            {
                                if (tests.GetAdditionalCurves()[i].GetType() == typeof(LineCurve) &&
                                    (tests.GetAdditionalCurves()[i] as LineCurve).CurveTextMarker == sender)
                                {
                                    curveView = tests;
                                }
                            }
                        }
                    }
                    else if (tests.TestCurve.GetType() == typeof(BarCurve) &&
                        (tests.TestCurve as BarCurve).CurveTextMarker == sender)
                    {
                        curveView = tests;
                    }
                }
            }
            // After a selection exists, clicking another test's marker moves the selection, makes
            // that test the current test in the data set and highlights it. The search only looks
            // at tests of the same curve kind as the present selection. So clicking a bar curve's
            // marker while a line test is selected leaves curveView unchanged.
            if (curveView != null && curveView.TestCurve is LineCurve)
            {
                if (curveView != null && (curveView.TestCurve as LineCurve).CurveTextMarker != sender)
                {
                    foreach (TestUI tests in testUis)
                    {
                        if (tests.TestCurve.GetType() == typeof(LineCurve))
                        {
                            if ((tests.TestCurve as LineCurve).CurveTextMarker == sender)
                            {
                                curveView = tests;
                                testLogic.TestDataSet.CurrentTest = curveView.TestData;
                                HighlightTestUI(curveView);
                            }
                            // Additional line curves are searched as well, so clicking one
                            // re-selects its owner. This includes the selected test itself, which
                            // is then set as current and highlighted again.
                            if (tests.GetAdditionalCurves() != null)
                            {
                                for (int i = 0; i < tests.GetAdditionalCurves().Length; i++)
                                {
                                    if (tests.GetAdditionalCurves()[i].GetType() == typeof(LineCurve) &&
                                        (tests.GetAdditionalCurves()[i] as LineCurve).CurveTextMarker == sender)
                                    {
                                        curveView = tests;
                                        testLogic.TestDataSet.CurrentTest = curveView.TestData;
                                        HighlightTestUI(curveView);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (curveView != null && curveView.TestCurve is BarCurve)
            {
                // For bar curves only the main curve's marker can move the selection; additional
                // curves are not searched.
                if (curveView != null && (curveView.TestCurve as BarCurve).CurveTextMarker != sender)
                {
                    foreach (TestUI tests in testUis)
                    {
                        if (tests.TestCurve.GetType() == typeof(BarCurve))
                        {
                            if ((tests.TestCurve as BarCurve).CurveTextMarker == sender)
                            {
                                curveView = tests;
                                testLogic.TestDataSet.CurrentTest = curveView.TestData;
                                HighlightTestUI(curveView);
                            }
                        }
                    }
                }
            }

            // The cursor curves are refreshed so they follow the possibly new selection.
            if (cursorVisible)
            {
                UpdateCursorCurves(cursorVisible);
            }
            chart.UpdateUi();
            // On the combined screen the session's current logic is switched to the one owning the
            // selected test's data. The menu items below then read that logic's test set.
            if (mainLogic.SessionLogic.CombinedScreen)
            {
                mainLogic.SessionLogic.CurrentTestLogic = mainLogic.SessionLogic.GetLogicForTestData(curveView.TestData);
            }
            // With movable labels, the point saved by StoreLabelValue is written into the selected
            // test's data for this marker. labelValue is then reset to double.MinValue, so a later
            // click without a fresh StoreLabelValue passes that value.
            if (curveLabelsMovable)
            {
                curveView.SetCurveLabelValueToTestData((sender as CurveTextMarker), labelValue);

                labelValue.X = double.MinValue;
                labelValue.Y = double.MinValue;
            }
            // Selection and label updates above happen for any button; the context menu is built
            // only for the right button.
            if (e.Button == MouseButtons.Right)
            {

                bool bMenuDisabled = false;

                ContextMenu m = new ContextMenu();
                // Read-only test data hides Delete, Delete all and Change color, but still gets
                // the string-table item and Hide.
                if (curveView != null && curveView.TestData != null && curveView.TestData.ReadOnly)
                {
                    bMenuDisabled = true;
                }

                if (!bMenuDisabled)
                {
                    MenuItem menuItemDelete = new MenuItem(HITCommon.Properties.Resource.textDelete);
                    menuItemDelete.Click += new EventHandler(ConfirmDeleteCurve);
                    m.MenuItems.Add(menuItemDelete);
                }

                // Delete all is offered only when the current logic holds more than one test.
                if (!bMenuDisabled && mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.Tests.Count > 1)
                {
                    MenuItem menuItemDeleteAll = new MenuItem(HITCommon.Properties.Resource.textDeleteAll);
                    menuItemDeleteAll.Click += new EventHandler(ConfirmDeleteAllCurves);
                    m.MenuItems.Add(menuItemDeleteAll);
                }

                if (!bMenuDisabled)
                {
                    // The color item appears only for the listed test types. Even then,
                    // ChangeCurveColor acts only when the selected curve is a line curve.
                    if (mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.Hearing ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.HarmonicDistortion ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.NormalHarmonicDistortion ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.TransientOtoacousticEmissions ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.ChirpFrequencySweep ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.DynamicRangeOfCe ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.SuppressionOfSEOAE ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.StimulusFrequencyOAE ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.PowerSpectrum ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.HarmonicDistortionOverLevels ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.WideBandTympanogram ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.HarmonicDistortionSweepResponse ||
                        mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.WBW_MAP ||
                         mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.TestType == HITTestTypes.IntermodulationDistortion)
                    {
                        MenuItem menuItemSetColor = new MenuItem(HITCommon.Properties.Resource.textChangeCurveColor);
                        menuItemSetColor.Click += new EventHandler(ChangeCurveColor);
                        m.MenuItems.Add(menuItemSetColor);
                    }
                }

                // This item uses string-table entry 16 and has no Click handler attached here.
                MenuItem menuItemAutomaticScale = new MenuItem(FontResources.StringTable.GetText(16));
                m.MenuItems.Add(menuItemAutomaticScale);

                MenuItem menuItemHide = new MenuItem(HITCommon.Properties.Resource.textHide);
                menuItemHide.Click += new EventHandler(ToggleCurveVisibility);
                m.MenuItems.Add(menuItemHide);

                // The check mark mirrors the curve's Hidden state, while the handler flips
                // TestData.HideCurve and redraws.
                if (curveView.TestCurve.Hidden)
                {
                    menuItemHide.Checked = true;
                }

                // The menu opens at the mouse event's location, relative to this control.
                m.Show(this, e.Location);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HideCurveTooltip(object sender, EventArgs e)
        {
            // Hiding the tooltip also turns the cursor on through the CursorVisible property. From
            // then on ShowCurveTooltip shows nothing until the cursor is off again.
            toolTip.Hide(chart);
            CursorVisible = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleCurveVisibility(object sender, EventArgs e)
        {
            // The flag lives in the test data, and UpdateCurve redraws from it. The Hide check
            // mark reflects the new state the next time the menu is built.
            curveView.TestData.HideCurve = !curveView.TestData.HideCurve;
            curveView.UpdateCurve();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfirmDeleteAllCurves(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (ZenveNo.UI.MessageBox.Show(HITCommon.Properties.ResourceMessageBoxText.textDeleteAllCurves, HITCommon.Properties.ResourceMessageBoxText.textCaptionHIT440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                mainLogic.SessionLogic.DeleteAllTestDataForCurrentLogic();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfirmDeleteCurve(object sender, EventArgs e)
        {
            // Deletes the session's current test data. A marker click that changes the selection
            // sets that test as current, so this is normally the clicked curve's test.
            if (ZenveNo.UI.MessageBox.Show(HITCommon.Properties.ResourceMessageBoxText.textDeleteCurve, HITCommon.Properties.ResourceMessageBoxText.textCaptionHIT440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                mainLogic.SessionLogic.DeleteCurrentTestData();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HideTooltipIfIdle(object sender, EventArgs e)
        {
            // When the cursor is on, the tooltip is left alone; ShowCurveTooltip does not show one
            // in that state anyway.
            if (!cursorVisible)
            {
                toolTip.Hide(chart);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowCurveTooltip(object sender, EventArgs e)
        {
            // Tooltips are suppressed while the cursor is visible.
            if (cursorVisible)
                return;

            // Every test is asked about the marker; a non-null string means the test owns it. A
            // match is shown for 15000 ms near the mouse, with the screen position converted to
            // this control's client coordinates. If more than one test answered, the last Show
            // call replaces the earlier one.
            foreach (TestUI tests in testUis)
            {
                string toolTipString = tests.GetToolTipForCurve(sender as CurveTextMarker);

                if (toolTipString != null)
                {
                    System.Drawing.Point pointClient = this.PointToClient(Control.MousePosition);
                    toolTip.Show(toolTipString, chart, pointClient, 15000);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StoreLabelValue(XYPoint xy)
        {
            // Builds a fresh point from the coordinates instead of keeping the caller's object.
            // The next marker click writes it into the test data when labels are movable.
            labelValue = new XYPoint(xy.X, xy.Y);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReleaseMouseHold(object sender, MouseEventArgs e)
        {
            // Mouse release sets isDialogOpen to false.
            isDialogOpen = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PressMouseHold(object sender, MouseEventArgs e)
        {
            // Mouse press sets isDialogOpen to true; ReleaseMouseHold clears it again.
            isDialogOpen = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyYAxisPlacement()
        {
            // With a combined response the in/out Y axis moves to the right or bottom side;
            // otherwise it sits on the left or top.
            if (hasCombinedResponse)
            {
                inOutCoordinates.YAxis.AxisPlacement = Placement.RightOrBottom;
            }
            else
            {
                inOutCoordinates.YAxis.AxisPlacement = Placement.LeftOrTop;
            }
        }

        public bool ReversedCoordinateSystem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The reversed state is read from the chart itself and not stored in this control.
                return chart.IsYAxisReversed();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Acts only on a real change, so ReapplyAxisLabels runs once per flip. Setting the
                // same value again leaves the axes alone.
                if (chart.IsYAxisReversed() != value)
                {
                    chart.SetYAxisReversed(value);
                    // The chart is reversed first, because ReapplyAxisLabels reads IsYAxisReversed
                    // to choose its branch.
                    ReapplyAxisLabels();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReapplyAxisLabels()
        {
            // Each of the nine coordinate systems has its Max and Min swapped and is then
            // relabelled in steps of 1 over a range from YaxisDefines. Some systems share a test
            // type key: phase and extraType512 use ChirpFrequencySweep, and data and auxiliary use
            // HarmonicDistortion.
            if (chart.IsYAxisReversed())
            {
                double dMax = mainCoordinates.YAxis.Max;
                double dMin = mainCoordinates.YAxis.Min;

                Axis a = mainCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                // This branch passes the new Max first, which is the old Min. For example, Min -10
                // and Max 120 become Max -10 and Min 120, and GetRange receives (-10, 120).
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.Hearing, a.Max, a.Min));

                dMax = dataCoordinates.YAxis.Max;
                dMin = dataCoordinates.YAxis.Min;

                a = dataCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.HarmonicDistortion, a.Max, a.Min));

                dMax = currentCoordinates.YAxis.Max;
                dMin = currentCoordinates.YAxis.Min;

                a = currentCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.IntermodulationDistortion, a.Max, a.Min));

                dMax = phaseCoordinates.YAxis.Max;
                dMin = phaseCoordinates.YAxis.Min;

                a = phaseCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.ChirpFrequencySweep, a.Max, a.Min));

                dMax = extraType512Coordinates.YAxis.Max;
                dMin = extraType512Coordinates.YAxis.Min;

                a = extraType512Coordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.ChirpFrequencySweep, a.Max, a.Min));

                dMax = thdCoordinates.YAxis.Max;
                dMin = thdCoordinates.YAxis.Min;

                a = thdCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.UserUsageMeasurement, a.Max, a.Min));

                // additionalCoordinates is swapped and relabelled in the same way as the other coordinate
                // systems.
                dMax = additionalCoordinates.YAxis.Max;
                dMin = additionalCoordinates.YAxis.Min;

                a = additionalCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.FrequencySpectrumLog10Y, a.Max, a.Min));

                dMax = auxiliaryCoordinates.YAxis.Max;
                dMin = auxiliaryCoordinates.YAxis.Min;

                a = auxiliaryCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.HarmonicDistortion, a.Max, a.Min));

                dMax = delayCoordinates.YAxis.Max;
                dMin = delayCoordinates.YAxis.Min;

                a = delayCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.NormalHarmonicDistortion, a.Max, a.Min));
            }
            else
            {
                // The non-reversed branch also swaps Max and Min. ReversedCoordinateSystem only
                // calls this when the reversed state changes, so each call flips the axes relative
                // to their previous state.
                double dMax = mainCoordinates.YAxis.Max;
                double dMin = mainCoordinates.YAxis.Min;

                Axis a = mainCoordinates.YAxis;
                a.Min = dMax;
                a.Max = dMin;
                // This branch passes the new Min first, which is the old Max. From the reversed
                // example, Max -10 and Min 120 become Min -10 and Max 120, and GetRange again
                // receives (-10, 120).
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.Hearing, a.Min, a.Max));

                dMax = dataCoordinates.YAxis.Max;
                dMin = dataCoordinates.YAxis.Min;

                a = dataCoordinates.YAxis;
                // Here Min is assigned before Max, the reverse of the order used for the other
                // axes in this branch; the resulting values are the same.
                a.Min = dMax;
                a.Max = dMin;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.HarmonicDistortion, a.Min, a.Max));

                dMax = currentCoordinates.YAxis.Max;
                dMin = currentCoordinates.YAxis.Min;

                a = currentCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.IntermodulationDistortion, a.Min, a.Max));

                dMax = phaseCoordinates.YAxis.Max;
                dMin = phaseCoordinates.YAxis.Min;

                a = phaseCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.ChirpFrequencySweep, a.Min, a.Max));

                dMax = extraType512Coordinates.YAxis.Max;
                dMin = extraType512Coordinates.YAxis.Min;

                a = extraType512Coordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.ChirpFrequencySweep, a.Min, a.Max));

                dMax = thdCoordinates.YAxis.Max;
                dMin = thdCoordinates.YAxis.Min;

                a = thdCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.UserUsageMeasurement, a.Min, a.Max));

                dMax = additionalCoordinates.YAxis.Max;
                dMin = additionalCoordinates.YAxis.Min;

                a = additionalCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.FrequencySpectrumLog10Y, a.Min, a.Max));

                dMax = auxiliaryCoordinates.YAxis.Max;
                dMin = auxiliaryCoordinates.YAxis.Min;

                a = auxiliaryCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.HarmonicDistortion, a.Min, a.Max));

                dMax = delayCoordinates.YAxis.Max;
                dMin = delayCoordinates.YAxis.Min;

                a = delayCoordinates.YAxis;
                a.Max = dMin;
                a.Min = dMax;
                a.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.NormalHarmonicDistortion, a.Min, a.Max));
            }

            // Runs once, after all nine axes have been swapped and relabelled, whichever branch
            // was taken.
            UpdateFillCurvePoints();
        }
    }
}
