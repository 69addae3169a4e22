/*
 * Drives the curve interactions of the content area: a live single-frequency curve, context menus
 * on curve and target text markers, the menu actions those menus fire, switching between response
 * and gain views, chart cursor handling and the crosshair label text. SetSingleFrequencyCurve with
 * start creates the curve and subscribes RefreshSingleFrequencyCurve to the test logic's update
 * event; stop unsubscribes and removes it, and a null genericCurve tells late refreshes to do
 * nothing. ShowCurveMenu chooses currentTestUI and makes its data the current test. The menu
 * handlers then act on that selection through the session logic. Most handlers return early while
 * a test is running or while the crosshair is visible.
 */
using System.Runtime.CompilerServices;

using System;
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
using ResourceString = REMCommon.Properties.Resource;
using ResourceMessageBoxText = REMCommon.Properties.ResourceMessageBoxText;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// Display Area for curves.
    /// </summary>
    public partial class ContentArea : UserControl, IContentClient, ICurveUpdates
    {
        #region methods

        /// <summary>
        /// Raised through the test logic's single-frequency update event. It moves itself onto the
        /// UI thread, throttles bar curves, recomputes the curve range and places the text marker
        /// inside the visible X range with a margin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshSingleFrequencyCurve()
        {
            // The update event can be raised off the UI thread. BeginInvoke queues this same
            // method on the UI thread without blocking the caller, and the return keeps the chart
            // from being touched on the wrong thread.
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateSingleFrequencyCurve(RefreshSingleFrequencyCurve));
                return;
            }

            // genericCurve is null before a start and after a stop, so a refresh queued just
            // before stop ends here.
            if (genericCurve == null)
            {
                return;
            }

            // Bar curves redraw only when the counter is a multiple of 5. Start resets it to 0, so
            // event 1 draws (0 becomes 1), events 2 to 5 skip (1 to 4), and event 6 draws at 5.
            // The first event and every fifth one after it redraw. Line curves are not throttled
            // and do not touch the counter.
            if (genericCurve.GetType() == typeof(BarCurve))
            {
                if (pendingUpdates % 5 != 0)
                {
                    pendingUpdates++;
                    return;
                }
                pendingUpdates++;
            }

            // Runs before the marker code below, which reads the axis Min and Max this call
            // refreshes.
            genericCurve.DataChanged(); // Update range to new input

            //
            // Update Text
            //
            if (genericCurve.GetType() == typeof(BarCurve))
            {
                ((BarCurve)genericCurve).CurveTextMarker.AutoMarkerPosition = false;
                ((BarCurve)genericCurve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();

                // The bar marker is anchored at the first data point's X, and 13 above its Y, so
                // DataList needs at least one point here.
                double xPosition = genericCurve.DataList[0].X;
                double minXVal = genericCurve.CoordinateSystem.XAxis.Min;
                double maxXVal = genericCurve.CoordinateSystem.XAxis.Max;
                // Narrow axes lose 13 on each side. Wider ones lose 100 on the left and 6000 on
                // the right. For an axis of 0 to 500 the window is 13 to 487, so a point at 5 is
                // placed at 13. For 100 to 10000 the window is 200 to 4000, so 8000 is placed at
                // 4000.
                if (maxXVal - minXVal < 1000)
                {
                    minXVal += 13;
                    maxXVal -= 13;
                }
                else
                {
                    minXVal += 100;
                    maxXVal -= 6000;
                }
                // Clamps the anchor into the margin window, raising it to the lower bound first
                // and then capping it at the upper bound.
                xPosition = Math.Max(xPosition, minXVal);
                xPosition = Math.Min(xPosition, maxXVal);
                ((BarCurve)genericCurve).CurveTextMarker.Position = new XYPoint(xPosition, genericCurve.DataList[0].Y + 13);
            }
            else
            {
                ((LineCurve)genericCurve).CurveTextMarker.AutoMarkerPosition = false;
                ((LineCurve)genericCurve).CurveTextMarker.Text = testLogic.GetSingleFrequencyCurveText();

                // The line marker's X comes from the test logic's frequency level, not from the
                // data points. Its Y sits 20 above the output level.
                double xPosition = testLogic.SingleFrequencyFrequencyLevel;
                double minXVal = genericCurve.CoordinateSystem.XAxis.Min;
                double maxXVal = genericCurve.CoordinateSystem.XAxis.Max;
                // Uses the same margin rule as the bar branch, so both curve kinds keep their
                // label inside the same window.
                if (maxXVal - minXVal < 1000)
                {
                    minXVal += 13;
                    maxXVal -= 13;
                }
                else
                {
                    minXVal += 100;
                    maxXVal -= 6000;
                }

                xPosition = Math.Max(xPosition, minXVal);
                xPosition = Math.Min(xPosition, maxXVal);
                ((LineCurve)genericCurve).CurveTextMarker.Position = new XYPoint(xPosition, 20 + testLogic.SingleFrequencyOutputLevel);
            }
        }

        /// <summary>
        /// Start or stop displaying single frequency curves.
        /// </summary>
        /// <param name="startOrStop"> start = true, stop = false </param> 
        /// <param name="lineGraph"> true: line graph, false: bar graph </param> 
        /// <param name="dataInput"> input points (not used) </param> 
        /// <param name="dataOutput"> points of the displayed curve </param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSingleFrequencyCurve(bool startOrStop,
            bool lineGraph,
            List<XYPoint> dataInput,
            List<XYPoint> dataOutput)
        {
            // Marshals to the UI thread. The arguments are packed in the delegate's parameter
            // order so BeginInvoke can replay the call unchanged.
            if (InvokeRequired)
            {
                BeginInvoke(new SingleFrequencyDelegate(SetSingleFrequencyCurve),
                            new object[] { startOrStop, lineGraph, dataInput, dataOutput });
                return;
            }

            // The start branch subscribes before building the curve. Each start adds one
            // subscription and each stop removes one, so calls must alternate to avoid duplicate
            // refreshes.
            if (startOrStop)
            {
                testLogic.UpdateSingleFrequencyCurveEvent += new UpdateSingleFrequencyCurve(RefreshSingleFrequencyCurve);
                // Resetting the counter makes the first bar refresh after a start draw at once.
                pendingUpdates = 0;

                //
                // Pass to output chart
                //
                if (lineGraph)
                {
                    // The concrete type chosen here is the one that RefreshSingleFrequencyCurve
                    // and the width and marker code below cast to.
                    genericCurve = chart.NewCurve<LineCurve>();
                }
                else
                {
                    genericCurve = chart.NewCurve<BarCurve>();
                }

                // The coordinate system comes from the current test's group and is set before the
                // data, so range updates use the right axes.
                genericCurve.CoordinateSystem = SelectCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestGroup());
                genericCurve.DataList = dataOutput;

                // In HL mode the SPL output points are converted and the converted list replaces
                // the one passed in.
                if (IsHlModeActive())
                {
                    genericCurve.DataList = ConvertSplToHl(genericCurve.DataList);
                }

                // The colour is taken from the test setup by ear side. Any side other than Left
                // gets the right-ear colour.
                Color color;
                if (mainLogic.CurrentEarSide == EarSide.Left)
                {
                    color = Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorLeft);
                }
                else
                {
                    color = Color.FromArgb(mainLogic.SessionLogic.CurrentTestLogic.TestSetup.ColorRight);
                }
                genericCurve.Color = color;
                if (!lineGraph)
                {
                    ((BarCurve)genericCurve).BarWidth = 3;
                }
                else
                {
                    ((LineCurve)genericCurve).LineWidth = 3;
                }
                // The curve is added to the chart before its text marker is made visible and
                // before the first DataChanged, which sets its initial range.
                chart.AddCurve(genericCurve);
                if (!lineGraph)
                {
                    ((BarCurve)genericCurve).TextMarkerVisible = true;
                }
                else
                {
                    ((LineCurve)genericCurve).TextMarkerVisible = true;
                }
                genericCurve.DataChanged();
            }
            else
            {
                // A newly built delegate can still unsubscribe, because delegate equality compares
                // the target and the method, not the instance.
                testLogic.UpdateSingleFrequencyCurveEvent -= new UpdateSingleFrequencyCurve(RefreshSingleFrequencyCurve);
                // The null check lets a stop arrive without an earlier start.
                if (genericCurve != null)
                {
                    chart.RemoveCurve(genericCurve);
                }
                chart.UpdateUi();
                // Clearing the field makes any refresh still queued on the UI thread return early.
                genericCurve = null;
            }
        }

        /// <summary>
        /// Update the comment of the curve of the current test.
        /// </summary>
        /// <param name="e">the new comment</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCurveComment(string e)
        {
            // The comment is stored only while this area is visible and only on a current test of
            // the current ear side. In every other case it is dropped without notice.
            if (Visible)
            {
                if (testLogic.TestDataSet.CurrentTest != null)
                {
                    if (testLogic.TestDataSet.CurrentTest.EarSide ==
                        mainLogic.CurrentEarSide)
                    {
                        testLogic.TestDataSet.CurrentTest.CurveComment = e;
                    }
                }
            }
        }

        /// <summary>
        /// Mouse handler for curve text markers, where e is the clicked marker. The first pass
        /// finds which TestUI owns the marker when nothing is selected yet. The second pass selects
        /// it, makes its data the current test and highlights the main or additional curve. A right
        /// click then builds a context menu whose entries depend on the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCurveMenu(object e, MouseEventArgs o)
        {
            // Selection and menus are blocked while a test is running.
            if (testRunningState == TestRunningState.Running)
            {
                return;
            }
            //
            // Is already clicked ??
            //
            if (currentTestUI == null)
            {
                //
                // Search the whole stuff
                //
                foreach (TestUI situI in testUIs)
                {
                    // Markers are matched by reference. Only LineCurve main curves carry a text
                    // marker that can be compared here.
                    if (situI.TestCurve.GetType() == typeof(LineCurve))
                    {
                        if (((LineCurve)situI.TestCurve).CurveTextMarker == e)
                        {
                            currentTestUI = situI;
                            break;
                        }
                    }
                    // Additional curves are searched only when the main curve did not match. Their
                    // break leaves only the inner loop.
                    if (currentTestUI == null &&
                        situI.GetAdditionalCurves().Length > 0)
                    {
                        for (int j = 0; j < situI.GetAdditionalCurves().Length; j++)
                        {
                            if (situI.GetAdditionalCurves()[j] is LineCurve &&
                                ((LineCurve)situI.GetAdditionalCurves()[j]).CurveTextMarker == e)
                            {
                                currentTestUI = situI;
                                break;
                            }
                        }
                    }
                }
            }

            // Runs only when there is a selection, which may be left from an earlier click. If the
            // clicked marker matches nothing, that earlier selection stays current.
            if (currentTestUI != null)
            {
                foreach(TestUI situI in testUIs)
                {
                    // Additional curves are inspected only inside this check, so they are reached
                    // only for tests whose main curve is a LineCurve.
                    if(situI.TestCurve.GetType() == typeof(LineCurve))
                    {
                        if (((LineCurve)situI.TestCurve).CurveTextMarker == e)
                        {
                            currentTestUI = situI;
                            testLogic
                                .TestDataSet.CurrentTest =
                                    currentTestUI.TestData;
                            HighlightTest(currentTestUI);
                            break;
                        }
                        if (situI.GetAdditionalCurves().Length > 0)
                        {
                            foreach (Curve general_curve in situI
                                .GetAdditionalCurves())
                            {
                                if (general_curve is LineCurve &&
                                    ((LineCurve)general_curve)
                                        .CurveTextMarker == e)
                                {
                                    currentTestUI = situI;
                                    testLogic
                                        .TestDataSet.CurrentTest =
                                            currentTestUI.TestData;
                                    // An additional curve gets its own highlight, while a main
                                    // curve goes through HighlightTest.
                                    HighlightAdditionalCurve(currentTestUI, general_curve);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Re-applies the crosshair after the highlight changes so it stays drawn.
            if (cursorVisible)
            {
                SetCrosshairVisible(cursorVisible);
            }
            chart.UpdateUi();
            // In the combined screen, the session's current test logic is switched to the one that
            // owns the selected data. The menu checks below then run against that logic.
            if (mainLogic.SessionLogic.CombinedScreen &&
                currentTestUI != null)
            {
                mainLogic.SessionLogic.CurrentTestLogic =
                    mainLogic.SessionLogic.GetLogicForTestData(currentTestUI.TestData);
            }

            // Only a right click opens the menu. A left click just selects and highlights.
            if (o.Button == MouseButtons.Right)
            {
                //
                // Context menu for text marker??
                //
                bool readOnlyData = false;
                var contextMenu = new ContextMenu();
                // readOnlyData marks read-only test data, which hides the delete and transfer-to-ear
                // entries and enables transfer to the current session.
                if (currentTestUI != null &&
                    currentTestUI.TestData != null &&
                    currentTestUI.TestData.ReadOnly)
                {
                    readOnlyData = true;
                }

                if (!readOnlyData)
                {
                    var delete = new MenuItem(ResourceString.textDelete);
                    delete.Click += new EventHandler(DeleteCurveClicked);
                    contextMenu.MenuItems.Add(delete);
                }

                // Delete all is offered only when the current logic holds more than one test and
                // the data is writable.
                if (!readOnlyData &&
                    mainLogic
                        .SessionLogic.CurrentTestLogic
                            .TestDataSet.Tests.Count > 1)
                {
                    var deleteAll = new MenuItem(ResourceString.textDeleteAll);
                    deleteAll.Click += new EventHandler(DeleteAllCurvesClicked);
                    contextMenu.MenuItems.Add(deleteAll);
                }

                // A menu item with the text "-" is drawn as a separator line.
                var seperator1 = new MenuItem("-");
                contextMenu.MenuItems.Add(seperator1);

                var changeCurveColor = new MenuItem(ResourceString.textChangeCurveColor);
                changeCurveColor.Click += new EventHandler(ChangeCurveColorClicked);
                contextMenu.MenuItems.Add(changeCurveColor);

                contextMenu.MenuItems.Add(seperator1);

                // The hide entry appears only when the sender is a CurveTextMarker, and its check
                // mark mirrors the Hidden flag of the curve in the marker's Tag. Its click handler
                // toggles the selected test's HideCurve flag.
                var marker = e as CurveTextMarker;
                if (marker != null)
                {
                    var curve = marker.Tag as Curve;
                    var hide = new MenuItem(ResourceString.textHide);
                    hide.Click += new EventHandler(ToggleCurveHiddenClicked);
                    hide.Tag = curve;
                    contextMenu.MenuItems.Add(hide);
                    if (curve != null)
                    {
                        hide.Checked = curve.Hidden;
                    }
                }

                // Shown for reflectance tests whose first additional curve holds peak and valley
                // data. The entry is checked when that FilledCurve is hidden.
                if (currentTestUI != null &&
                    currentTestUI.TestData.Settings.TestType == REMTestType.ReflectanceTest &&
                    currentTestUI.GetAdditionalCurves()[0].DataList.Count > 0)
                {
                    var hidePeaksVallies = new MenuItem(ResourceString.textHidePeaksValleys);
                    hidePeaksVallies.Click += new EventHandler(TogglePeaksValleysClicked);
                    contextMenu.MenuItems.Add(hidePeaksVallies);
                    if (((FilledCurve)currentTestUI.GetAdditionalCurves()[0]).Hidden)
                        hidePeaksVallies.Checked = true;
                }

                // Unaided and reflectometer tests can be moved to the other ear. The label names
                // the ear opposite the data's own side, so left data reads as transfer to right.
                if (currentTestUI != null &&
                    (currentTestUI.TestData.Settings.TestType == REMTestType.UnaidedResponseTest ||
                    currentTestUI.TestData.Settings.TestType == REMTestType.ReflectometerTest))
                {
                    contextMenu.MenuItems.Add(seperator1);
                    if (!readOnlyData)
                    {
                        string mouseRightClickText = currentTestUI.TestData.EarSide == EarSide.Left
                                                         ? ResourceString.textTransferToRightEar
                                                         : ResourceString.textTransferToLeftEar;
                        var transferToOpppositeEar = new MenuItem(mouseRightClickText);
                        transferToOpppositeEar.Click += new EventHandler(TransferToOppositeEarClicked);
                        contextMenu.MenuItems.Add(transferToOpppositeEar);
                    }
                }

                // Read-only unaided or reflectometer data can be copied into the current session
                // only if the current ear already has data for that test type. readOnlyData being set
                // implies currentTestUI is not null.
                if (readOnlyData &&
                    ((currentTestUI.TestData is REURTest &&
                      mainLogic
                         .SessionLogic.TestHasData(mainLogic.CurrentEarSide,
                                                   REMTestType.UnaidedResponseTest)) ||
                     (currentTestUI.TestData is RECDTest &&
                      mainLogic
                         .SessionLogic.TestHasData(mainLogic.CurrentEarSide,
                                                   REMTestType.ReflectometerTest))))
                {
                    var transferToActual = new MenuItem(ResourceString.textTransferToActual);
                    transferToActual.Click += new EventHandler(TransferToActualClicked);
                    contextMenu.MenuItems.Add(transferToActual);
                }
                // The menu opens at the click location, with this control as the reference.
                contextMenu.Show(this, o.Location);
            }
        }

        /// <summary>
        /// Event Handler for mouse click events on a target curve's text marker.
        /// </summary>
        /// <param name="e">the clicked text marker</param>
        /// <param name="o">mouse event arguments</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTargetMenu(object e, MouseEventArgs o)
        {
            if (testRunningState == TestRunningState.Running)
            {
                return;
            }

            // The sender is cast directly, so this handler must only be attached to
            // CurveTextMarker events. The marker leads to its LineCurve, and the curve leads to
            // the TargetData whose list is the same instance as the curve's DataList.
            var textMarker = (CurveTextMarker)e;
            LineCurve curve = null;
            foreach (LineCurve situI in targetCurves)
            {
                if (situI.CurveTextMarker == textMarker)
                {
                    curve = situI;
                    break;
                }
            }

            TargetData target = null;
            foreach (TargetData situI in mainLogic.SessionLogic.GetTargetDataToShow())
            {
                if (situI.TargetDataList == curve.DataList)
                {
                    target = situI;
                    break;
                }
            }
            // When no listed target owns the curve, the test logic's temporary target is used.
            if (target == null &&
                testLogic.TemporaryTarget != null)
            {
                target = testLogic.TemporaryTarget;
            }

            if (o.Button == MouseButtons.Right)
            {
                //
                // Context menu for text marker
                //
                var contextMenu = new ContextMenu();
                // Delete is always offered. The Tag carries the target, which may be null, to
                // DeleteTargetClicked.
                var delete = new MenuItem(ResourceString.textDelete);
                delete.Tag = target;
                delete.Click += new EventHandler(DeleteTargetClicked);
                contextMenu.MenuItems.Add(delete);
                // Reset is offered only for targets that are not calculated.
                if (target != null &&
                    target.TargetType != RecordedMethod.CalculatedTarget)
                {
                    var reset = new MenuItem(ResourceString.textResetTarget);
                    reset.Tag = target;
                    reset.Click += new EventHandler(ResetTargetClicked);
                    contextMenu.MenuItems.Add(reset);
                }

                contextMenu.Show(this, o.Location);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetTargetClicked(object e,
            EventArgs o)
        {
            var menuItem = (MenuItem)e;
            var target = (TargetData)menuItem.Tag;
            mainLogic.SessionLogic.ResetTarget(target);
            // Target curves are rebuilt after the reset so the chart shows the changed target
            // data.
            BuildAllTargetCurves();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteTargetClicked(object e,
            EventArgs o)
        {
            var menuItem = (MenuItem)e;
            var target = (TargetData)menuItem.Tag;
            mainLogic.SessionLogic.DeleteTarget(target);
            // Target curves are rebuilt after deletion so the removed target's curve leaves the
            // chart.
            BuildAllTargetCurves();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TransferToActualClicked(object e, EventArgs o)
        {
            // Copies the selected read-only data into the current session under the data's own ear
            // side.
            if (currentTestUI != null)
            {
                mainLogic
                    .SessionLogic.TransferToActualSession(currentTestUI.TestData,
                                                          currentTestUI.TestData.EarSide, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TransferToOppositeEarClicked(object e, EventArgs o)
        {
            if (currentTestUI != null)
            {
                mainLogic
                    .SessionLogic.TransferToOppositeEar(currentTestUI.TestData);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeCurveColorClicked(object e,
            EventArgs o)
        {
            // Acts only when the main curve is a LineCurve. The chosen colour is stored on the
            // test data as an ARGB integer. UpdateCurve also runs when the dialog is cancelled,
            // which redraws with the colour unchanged.
            if (currentTestUI.TestCurve is LineCurve)
            {
                var colorDialog = new ColorDialog();
                DialogResult dialogResult =
                    colorDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    Color color = colorDialog.Color;
                    currentTestUI.TestData.CurveColor = color.ToArgb();
                }
                currentTestUI.UpdateCurve();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TogglePeaksValleysClicked(object e,
            EventArgs o)
        {
            if (currentTestUI.TestCurve is LineCurve)
            {
                // Only reflectance data has the peaks and valleys flag, so the cast is guarded by
                // the test type.
                if (currentTestUI.TestData.Settings.TestType == REMTestType.ReflectanceTest)
                {
                    ((REARTest)currentTestUI.TestData).HidePeaksValeys =
                    !((REARTest)currentTestUI.TestData).HidePeaksValeys;
                }
                currentTestUI.UpdateCurve();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleCurveHiddenClicked(object e,
            EventArgs o)
        {
            if (currentTestUI.TestCurve is LineCurve)
            {
                // For reflectance tests that have peak data, the peaks and valleys flag is set to
                // match the curve's hidden state, so both show or hide together.
                currentTestUI.TestData.HideCurve = !currentTestUI.TestData.HideCurve;
                if (currentTestUI.TestData.Settings.TestType == REMTestType.ReflectanceTest &&
                    currentTestUI.GetAdditionalCurves()[0].DataList.Count > 0)
                {
                    ((REARTest)currentTestUI.TestData).HidePeaksValeys = currentTestUI.TestData.HideCurve;
                }
                currentTestUI.UpdateCurve();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteAllCurvesClicked(object e,
            EventArgs o)
        {
            // Only a Yes answer deletes, and it removes every test of the current logic for the
            // current ear side.
            if (MessageBox.Show(ResourceMessageBoxText.textDeleteAllCurves,
                                ResourceMessageBoxText.textCaptionREM440,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                mainLogic
                    .SessionLogic.DeleteAllTestDataForCurrentLogic(mainLogic.CurrentEarSide);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteCurveClicked(object e,
            EventArgs o)
        {
            if (MessageBox.Show(ResourceMessageBoxText.textDeleteCurve,
                                ResourceMessageBoxText.textCaptionREM440,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                // Deletes the session's current test data, which ShowCurveMenu set to the selected
                // curve's data.
                mainLogic.SessionLogic.DeleteCurrentTestData();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteCouplerCurveClicked(object e, EventArgs o)
        {
            // Coupler curves exist only for reflectometer tests, which is why the logic can be
            // cast to RECDLogic here.
            if (testLogic.TestSetup.TestType == REMTestType.ReflectometerTest)
            {
                ((RECDLogic)testLogic).DeleteCouplerCurve(mainLogic.CurrentEarSide);
                currentTestUI.UpdateCurve();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideToolTipOnLeave(object e,
            EventArgs o)
        {
            // While the crosshair is visible the tooltip stays open after the mouse leaves.
            if (!cursorVisible)
            {
                //
                // In freez-mode the Tooltip is still needed
                //
                toolTip.Hide(chart);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCurveToolTip(object e, EventArgs o)
        {
            // Hover tooltips are suppressed while the crosshair is visible.
            if (cursorVisible)
            {
                return;
            }

            //
            // Search the whole stuff
            //
            foreach (TestUI stationUi in testUIs)
            {
                // Only a LineCurve main curve whose marker is the sender gets a tooltip. The text
                // depends on compact view, and the tooltip stays for 15000 ms.
                if (stationUi.TestCurve.GetType() ==
                    typeof(LineCurve) &&
                    ((LineCurve)stationUi.TestCurve)
                        .CurveTextMarker == e)
                {
                    TestUI stationUiI = stationUi;
                    string toolTipText =
                        stationUiI.TestData.GetCurveInformationForToolTip(isCompactView);
                    // The mouse position is mapped into this control's coordinates, and the
                    // tooltip is then shown on the chart at that point.
                    Point position =
                        PointToClient(Control.MousePosition);
                    toolTip.Show(toolTipText, chart, position, 15000);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFrequencyScroll(object e,
            ScrollEventArgs o)
        {
            // The slider value is an index into the octave frequency list. The label shows the
            // scrolled value, and multi-response setups take their stimulus frequency from the
            // slider's Value.
            var frequencyList = new OctaveFrequencyList();
            frequencyLabel.Text = frequencyList.GetFrequency(o.NewValue) +
                                  ResourceString.textHz;
            if (testLogic.TestSetup.TestType == REMTestType.MultiResponseTest)
            {
                ((TestSetupInputOutput)testLogic.TestSetup).StimulusFrequencey =
                    frequencyList.GetFrequency(frequencySlider.Value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnResponseViewChecked(object e, EventArgs o)
        {
            // The radio buttons fire this on both checking and unchecking. The guard lets only the
            // newly checked button act. After that the view flag, chart axes, data, curves,
            // targets, crosshair, listeners and Y-axis units are refreshed in this order.
            if (!hlRadioButton.Checked)
            {
                return;
            }
            testLogic.TestSetup.ViewAsGain = false;
            // Multi-response tests use the FFT-based group, and all other tests use the
            // output-or-input group.
            if (testLogic.TestType !=
                REMTestType.MultiResponseTest)
            {
                ConfigureChart(MeasurementGroup.OutputOrInputByQuery);
            }
            else
            {
                ConfigureChart(
                                                             MeasurementGroup.
                                                                 FFTBased);
            }

            ShowTestData();
            UpdateCurves2();
            testLogic.GainResponseViewChanged();
            BuildAllTargetCurves();
            if (cursorVisible)
            {
                SetCrosshairVisible(cursorVisible);
            }

            // curveListChanged may have no subscribers, so it is checked for null before it is
            // invoked.
            if (curveListChanged != null)
                curveListChanged();
            SetYAxisUnits(
                                         SelectCoordinateSystem(
                                                                      testLogic.
                                                                          TestGroup()));
            UpdateYAxis();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGainViewChecked(object e, EventArgs o)
        {
            if (!gainRadioButton.Checked)
            {
                return;
            }
            testLogic.TestSetup.ViewAsGain = true;
            // The gain view always uses the Delta group, whatever the test type.
            ConfigureChart(MeasurementGroup.Delta);
            ShowTestData();
            UpdateCurves2();
            testLogic.GainResponseViewChanged();
            BuildAllTargetCurves();
            if (cursorVisible)
            {
                SetCrosshairVisible(cursorVisible);
            }

            if (curveListChanged != null)
                curveListChanged();
            SetYAxisUnits(
                                         SelectCoordinateSystem(
                                                                      testLogic.
                                                                          TestGroup()));
            UpdateYAxis();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChartMouseEnter(object e,
            EventArgs o)
        {
            // While a test runs, entering the chart shows a wait cursor. Otherwise the cross
            // cursor appears only while a target is being edited.
            if (testRunningState == TestRunningState.Running)
            {
                Cursor = Cursors.WaitCursor;
                return;
            }
            if (!isEditingTarget)
            {
                return;
            }
            Cursor = Cursors.Cross;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChartMouseLeave(object e, EventArgs o)
        {
            // Leaving the chart restores the default cursor during a run, and the arrow cursor
            // while a target is being edited.
            if (testRunningState == TestRunningState.Running)
            {
                Cursor = Cursors.Default;
                return;
            }
            if (!isEditingTarget)
            {
                return;
            }
            Cursor = Cursors.Arrow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChartMouseMove(object e,
            MouseEventArgs o)
        {
            if (!cursorVisible)
            {
                return;
            }
            // The cursor position is mapped to chart coordinates. Movement within the same pixel
            // is skipped, so the hover marker updates only when the point changes.
            Point point = chart.PointToClient(Cursor.Position);
            if (point.X == lastCursorPosition.X &&
                point.Y == lastCursorPosition.Y)
            {
                return;
            }
            lastCursorPosition = new Point(point.X, point.Y);
            UpdateHoverMarker(point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatAxisLabel(CoordinateSystem e, XYPoint o)
        {
            string result = "";
            // AwayFromZero rounding turns 2.5 into 3 and -2.5 into -3, where default banker's
            // rounding would give 2 and -2.
            var roundedX = (int)Math.Round(o.X, MidpointRounding.AwayFromZero);
            var roundedY = (int)Math.Round(o.Y, MidpointRounding.AwayFromZero);
            // Coordinate systems are compared by reference with the three known ones. Any other
            // system gets an empty string. Within the frequency system, the gain radio button
            // chooses between gain and SPL units.
            if (e == frequencyCoordinateSystem)
            {
                if (gainRadioButton.Checked)
                {
                    result = string.Concat(roundedX, StringLookup2.ResourceStrings.I8ugfGSjRn(9036), ResourceString.textHz, "/dB: ", roundedY,
                                           StringLookup2.ResourceStrings.I8ugfGSjRn(9050), ResourceString.textDB_Gain);
                }
                else
                {
                    result = string.Concat(roundedX, StringLookup2.ResourceStrings.I8ugfGSjRn(9056), ResourceString.textHz, "/dBSPL: ", roundedY,
                                           StringLookup2.ResourceStrings.I8ugfGSjRn(9070), ResourceString.textDBSPL);
                }
            }
            else if (e == extendedCoordinates)
            {
                result = string.Concat(roundedX, StringLookup2.ResourceStrings.I8ugfGSjRn(9076), ResourceString.textDB_SPL_In, " / dB: ", roundedY,
                                       StringLookup2.ResourceStrings.I8ugfGSjRn(9090), ResourceString.textDB_SPL_Out);
            }
            else if (e == axisCoordinateSystem)
            {
                result = string.Concat(roundedX, StringLookup2.ResourceStrings.I8ugfGSjRn(9096), ResourceString.textDB_SPL_In, " / dBr: ", roundedY,
                                       StringLookup2.ResourceStrings.I8ugfGSjRn(9108), ResourceString.textDB_SPL_Out);
            }
            return result;
        }

        #endregion
    }
}
