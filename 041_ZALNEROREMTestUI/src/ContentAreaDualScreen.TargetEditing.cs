/*
 * Handles target editing and the mouse, wheel and visibility behaviour of a dual-chart control.
 * EditTarget picks a path by test type. It opens a points dialog, opens a curve edit dialog, or
 * enters an in-chart cursor mode that puts a marker and a points overlay on the left chart and
 * removes them again on exit. Wheel input changes the smoothing index only while the flag set by
 * the wheel enter handler is on. Showing the control reloads the current test logic, rebuilds the
 * chart host panel and resizes the frequency slider from RECD data. manualTargetcursor,
 * pointsCurve and isChartReady are set when cursor editing starts and are cleared only by
 * EditTarget(false).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.FittingPrescription;
using ZenveNo.UI;
using REMCommon;
using REMCommon.Properties;
using ZALNERO.REM.TestData;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsUI;

namespace ZALNERO.REM.TestUI
{
    public partial class ContentAreaDualScreen : System.Windows.Forms.UserControl, IContentClient, ICurveUpdates
    {
        #region Manual Target

        /// <summary>
        /// Each test-type branch returns early, so only the generic manual-target path at the end
        /// reaches the cursor code. The flag means start editing when true and finish editing when
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EditTarget(bool edit)
        {
            // RECD 65 dB path: the gain values are edited in a points dialog instead of with the
            // chart cursor. A call with edit false does nothing here.
            if (this.testLogic.TestType == REMCommon.REMTestType.RECD65dB) // 65dB RECD
            {
                if (!edit) return;

                // Only gain can be edited, so the view is switched to the curve (gain) view before
                // the dialog opens.
                if (!curveRadioButton.Checked)
                {
                    ZenveNo.UI.MessageBox.Show(Resource.textOnlyGainCanBeEdited);
                    curveRadioButton.Checked = true;
                }

                // Get right test
                REURTest recdTest = (REURTest)testLogic.TestDataSet.CurrentTest;

                // An empty list is the starting point when no RECD test exists yet, so the dialog
                // opens with no points.
                List<XYPoint> points = new List<XYPoint>();
                if (recdTest != null)
                {
                    // Default values
                    points = (List<XYPoint>)recdTest.GetEditDataGain(EditPointsDialog.Intensities);
                }

                // Get new values
                EditPointsDialog f = new EditPointsDialog(points);
                // The both-ears choice is turned off and at least four points are required before
                // the dialog accepts.
                f.enableSelectBothEars(false);
                f.MinimumDataCount = 4;

                DialogResult result = f.ShowDialog();
                // BothEars is read after the dialog closes, whatever the result, but it is used
                // only on OK.
                bool bothEars = f.BothEars;

                // Cancel leaves everything unchanged, including the case where no test exists yet.
                if (result == DialogResult.OK)
                {
                    // Test not available
                    if (recdTest == null)
                    {
                        // A missing test is created only after the user confirms, for the current
                        // ear and input level, and is added to the data set before the manual gain
                        // is stored.
                        recdTest = new REURTest(testLogic.TestSetup, mainLogic.CurrentEarSide, InputLevel, false);
                        testLogic.TestDataSet.AddNewTest(recdTest, true);
                    }

                    recdTest.SetManualDataGain(f.List);
                    // Charts are rebuilt first, then the curve list handler is told, then the
                    // current test is highlighted, so the list and the highlight use the new data.
                    RebuildTestCharts();
                    if (updateCurveListHandler != null) updateCurveListHandler();
                    HighlightTestData(testLogic.TestDataSet.CurrentTest);

                    if (bothEars)
                    {
                        // Copies the edited test to the other ear through the session logic when
                        // the dialog reported both ears.
                        mainLogic.SessionLogic.TransferToOppositeEar(recdTest);
                    }

                }
                return;
            }
            if (this.testLogic.TestType == (REMCommon.REMTestType.HFABR)) // HFABR
            {
                if (edit)
                {
                    CurveEditDialog chEdit = new CurveEditDialog(testLogic.TestDataSet, mainLogic.CurrentEarSide);
                    DialogResult result = chEdit.ShowDialog();
                    if (result == DialogResult.OK) //ok
                    {
                        RebuildTestCharts();
                        if (updateCurveListHandler != null) updateCurveListHandler();
                        HighlightTestData(testLogic.TestDataSet.CurrentTest);
                    }
                    return;
                }
            }
            if (this.testLogic.TestType == (REMCommon.REMTestType.HFABR) && !edit) // HFABR
            {
                return;
            }
            if (this.testLogic.TestType == REMCommon.REMTestType.Discomfort || this.testLogic.TestType == REMCommon.REMTestType.Pressure || this.testLogic.TestType == REMCommon.REMTestType.RECDAC) // DM, PR
            {
                if (edit)
                {
                    CurveEditDialog chEdit;
                    // For Discomfort with the curve view selected, the dialog is given RECDAC as
                    // its test type. Every other case uses the constructor without a type.
                    if (this.testLogic.TestType == REMCommon.REMTestType.Discomfort && curveRadioButton.Checked)
                    {
                        chEdit = new CurveEditDialog(testLogic.TestDataSet, mainLogic.CurrentEarSide, InputLevel, REMCommon.REMTestType.RECDAC);
                    }
                    else
                    {
                        chEdit = new CurveEditDialog(testLogic.TestDataSet, mainLogic.CurrentEarSide, InputLevel);
                    }

                    DialogResult result = chEdit.ShowDialog();
                    if (result == DialogResult.OK) //ok
                    {
                        // After OK the target curves are redrawn, and the information panel is
                        // trimmed by a call that takes the RECD prescription type.
                        UpdateTargetCurves();
                        testInformationPanel.deleteTestInformationsElse(FittingPrescriptionType.RECD);
                    }
                    return;
                }
            }
            if (this.testLogic.TestType == REMCommon.REMTestType.Discomfort || this.testLogic.TestType == REMCommon.REMTestType.Pressure || this.testLogic.TestType == REMCommon.REMTestType.RECDAC)
            {
                if (!edit)
                {
                    return;
                }
            }
            // Generic path: the session's manual target for the current input level and ear is
            // looked up before the mode starts or ends.
            TargetData target = mainLogic.SessionLogic.ManualTarget(InputLevel, mainLogic.CurrentEarSide);

            // Starts cursor editing only when no cursor exists. A second call with edit true while
            // editing does nothing, because the else-if below handles only edit false.
            if (manualTargetcursor == null && edit != false)
            {
                OctaveFrequencyList octaveFrequencyList = new OctaveFrequencyList();

                // isChartReady stays true for the whole editing session and is reset in the exit
                // branch.
                isChartReady = true;
                manualTargetcursor = leftChart.NewPointMarker(true, true, ContentAlignment.MiddleCenter);
                leftChart.AddMarker(manualTargetcursor);

                List<double> allowedFrequencies =
                octaveFrequencyList.GetValidFrequencies(125, 8000, REMCommon.RecordingMethod.ManualTargetCursor);
                manualTargetcursor.SetValidXPositions(allowedFrequencies);

                manualTargetcursor.SetValidYPositions(GetValidTargetGains());

                manualTargetcursor.PointType = PointType.FilledRectangle;
                // Locking the marker to the mouse makes the grey square follow the pointer while
                // editing. The colour has alpha 150 of 255, so curves stay visible through it.
                leftChart.LockMarkerToMouse = manualTargetcursor;
                manualTargetcursor.Color = Color.FromArgb(150, Color.Gray);

                // The cursor uses the filled curve's coordinate system, so its snapped positions
                // are in the same units as the plotted target.
                manualTargetcursor.CoordinateSystem = this.filledCurve.CoordinateSystem;
                manualTargetcursor.PointSize = 13;
                manualTargetcursor.Position = new XYPoint(1000, 50);
                // The input-level scroll bar and the information panel are disabled during editing
                // and turned back on only in the exit branch.
                leftChart.inputLevelScrollBar.Enabled = false;
                testInformationPanel.Enabled = false;
                {
                    // A non-empty target is shown by laying a points curve over the line curve
                    // that already draws it, so the user sees and edits its points.
                    if (target.TargetDataList.Count > 0)
                    {
                        // go through curves
                        foreach (LineCurve curve in lineCurves)
                        {
                            // The overlay must use the same data list as the matching line curve,
                            // so a match is found only on the curve that plots this target's data.
                            if (curve.DataList == target.TargetDataList)
                            {
                                pointsCurve = leftChart.NewCurve<PointsCurve>();
                                pointsCurve.CoordinateSystem = curve.CoordinateSystem;

                                pointsCurve.LineVisible = true;
                                pointsCurve.LineColor = curve.Color;

                                pointsCurve.Color = curve.Color;
                                pointsCurve.DataList = curve.DataList;
                                // In HL mode the overlay gets the HL-converted data list instead
                                // of the raw SPL list.
                                if (IsHlModeActive())
                                {
                                    pointsCurve.DataList =
                            ConvertSplToHl(pointsCurve.DataList);
                                }
                                pointsCurve.PointType = ZenveNo.MelleFen.PointType.FilledCircle;
                                leftChart.AddCurve(pointsCurve);
                                // DataChanged makes the chart redraw the overlay from its data
                                // list. The loop stops at the first match, so at most one overlay
                                // is created.
                                pointsCurve.DataChanged();
                                break;
                            }
                        }

                        // manual Target exist?
                        if (pointsCurve == null && testLogic.TemporaryTarget != null)
                        {
                            // go through curves
                            foreach (LineCurve curve in lineCurves)
                            {
                                if (curve.DataList == testLogic.TemporaryTarget.TargetDataList)
                                {
                                    pointsCurve = leftChart.NewCurve<PointsCurve>();
                                    pointsCurve.CoordinateSystem = curve.CoordinateSystem;

                                    pointsCurve.LineVisible = true;
                                    pointsCurve.LineColor = curve.Color;

                                    pointsCurve.Color = curve.Color;
                                    pointsCurve.DataList = curve.DataList;
                                    if (IsHlModeActive())
                                    {
                                        pointsCurve.DataList =
                ConvertSplToHl(pointsCurve.DataList);
                                    }
                                    pointsCurve.PointType = ZenveNo.MelleFen.PointType.FilledCircle;
                                    leftChart.AddCurve(pointsCurve);
                                    pointsCurve.DataChanged();
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty target gets a new grey line curve bound to its data list. The
                        // curve is added to lineCurves so later lookups and redraws can find it,
                        // and its text label is cleared and hidden.
                        LineCurve TargetCurve = leftChart.NewCurve<LineCurve>();
                        TargetCurve.CoordinateSystem = manualTargetcursor.CoordinateSystem;
                        leftChart.AddCurve(TargetCurve);
                        TargetCurve.DataList = target.TargetDataList;
                        if (IsHlModeActive())
                        {
                            TargetCurve.DataList =
    ConvertSplToHl(TargetCurve.DataList);
                        }
                        lineCurves.Add(TargetCurve);

                        TargetCurve.TextMarkerVisible = false;
                        TargetCurve.CurveTextMarker.Text = "";
                        TargetCurve.Color = Color.Gray;


                        // The points overlay copies the new line curve's coordinate system, colour
                        // and data, and uses filled circles.
                        pointsCurve = leftChart.NewCurve<PointsCurve>();
                        pointsCurve.CoordinateSystem = TargetCurve.CoordinateSystem;


                        pointsCurve.LineVisible = true;
                        pointsCurve.LineColor = TargetCurve.Color;


                        pointsCurve.Color = TargetCurve.Color;
                        pointsCurve.DataList = TargetCurve.DataList;
                        if (IsHlModeActive())
                        {
                            pointsCurve.DataList =
                ConvertSplToHl(pointsCurve.DataList);
                        }
                        pointsCurve.PointType = ZenveNo.MelleFen.PointType.FilledCircle;
                        leftChart.AddCurve(pointsCurve);
                        // Returns right after the overlay is added. Unlike the branches above, no
                        // DataChanged call is made here.
                        return;
                    }
                }
            }

            else if (edit == false)
            {
                // temp manual target taken over to logic??
                if (testLogic.TemporaryTarget != null)
                {
                    // The temporary target is stored only if the overlay being closed is showing
                    // its data list. It is added to the data set with its ear, type, settings and
                    // input level, then cleared and dropped, so it is not stored twice.
                    if (pointsCurve.DataList == testLogic.TemporaryTarget.TargetDataList)
                    {
                        testLogic.TestDataSet.AddNewTarget(testLogic.TemporaryTarget.EarSide, testLogic.TemporaryTarget.TestType, testLogic.TemporaryTarget.TargetDataList, testLogic.TemporaryTarget.TargetSettings, testLogic.TemporaryTarget.InputLevel);
                        testLogic.TemporaryTarget.ClearTargetData();
                        testLogic.TemporaryTarget = null;
                    }
                }

                // Exit undoes the start steps: controls are enabled again, the marker and overlay
                // are removed from the chart, and both fields are set to null so the next
                // EditTarget(true) builds them again.
                leftChart.inputLevelScrollBar.Enabled = true;
                testInformationPanel.Enabled = true;
                isChartReady = false;
                leftChart.RemoveMarker(manualTargetcursor);
                leftChart.RemoveCurve(pointsCurve);
                manualTargetcursor = null;
                pointsCurve = null;
                // Redraws the target curves so any committed target now appears as a normal curve.
                UpdateTargetCurves();

            }
        }

        #endregion

        #region UpdateUI

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateUI()
        {
            // Refresh invalidates the control and repaints it at once.
            Refresh();
        }
        #endregion

        #region changeSmoothing

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeSmoothing(bool increase)
        {
            // Nothing happens without a test logic or a current test.
            if (testLogic == null || testLogic.TestDataSet.CurrentTest == null) return;
            // In both states the smoothing index moves by one and stays within 0 to 10. For
            // example, increase at 10 stays 10, and decrease at 0 stays 0. While a test is
            // running, only the index changes and the curve is not redrawn here.
            if (runningState == REMCommon.TestRunningState.Running)
            {
                if (increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
                {
                    testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex++;
                }
                else if (!increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
                {
                    testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex--;
                }
            }
            else
            {
                if (increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex < 10)
                {
                    testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex++;
                }
                else if (!increase && testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex > 0)
                {
                    testLogic.TestDataSet.CurrentTest.Settings.SmoothingIndex--;
                }
                // When no test is running, the active test UI redraws its curve with the new
                // smoothing, and the information text is rebuilt from the curve's horizontal and
                // vertical lines.
                if (activeTestUI != null)
                {
                    activeTestUI.UpdateCurve();
                    List<string> hLines = new List<string>();
                    List<string> vLines = new List<string>();
                    activeTestUI.TestData.GetCurveInformation(hLines, vLines);
                    AddPieceOfTextToInformation(hLines, vLines);
                }
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// True hides the left chart. False shows it again and makes it fill its container. The
        /// getter returns the stored flag.
        /// </summary>
        public bool TabelMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isChartHidden; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isChartHidden = value;
                if (!isChartHidden)
                {
                    leftChart.Visible = true;
                    leftChart.Dock = DockStyle.Fill;
                }
                else
                {
                    leftChart.Visible = false;
                }
            }
        }
        #endregion

        #region SetAudiogramThresholds

        /// <summary>
        /// Does nothing here. It is virtual so a derived control can set thresholds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetAudiogramThresholds()
        {
        }
        #endregion

        #region Comment

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCurveComment(string comment)
        {
            // The comment is stored only while the control is visible and the current test belongs
            // to the ear that is selected. In every other case the call is ignored.
            if (Visible && testLogic.TestDataSet.CurrentTest != null &&
                testLogic.TestDataSet.CurrentTest.EarSide == mainLogic.CurrentEarSide)
            {
                testLogic.TestDataSet.CurrentTest.CurveComment = comment;
            }
        }
        #endregion

        #region VisibilityChanged

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Visible cursors are hidden on every visibility change before anything else runs.
            if (cursorVisible)
            {
                ShowCursors(false);
            }
            if (Visible)
            {
                // On show, the current test logic is read from the session again, because it can
                // change while the control is hidden. It is passed through the change handler
                // before the panel is rebuilt.
                testLogic = mainLogic.SessionLogic.CurrentTestLogic;

                OnCurrentTestLogicChanged(testLogic);
                // The host panel is cleared and refilled with the information panel and the
                // primary chart. The information panel is docked right and shown or hidden by
                // informationVisible.
                chartHostPanel.Controls.Clear();
                chartHostPanel.Controls.Add(testInformationPanel);
                chartHostPanel.Controls.Add(primaryChart);
                testInformationPanel.Dock = DockStyle.Right;
                testInformationPanel.Visible = informationVisible;
                // The curve info dialog is opened with the parent as owner only when this control
                // is active and the dialog is not already showing.
                if (!curveInfoDialog.Visible && isActive)
                {
                    curveInfoDialog.Show(Parent);
                }
                UpdateSliderRange();

            }
            else
            {
                // Hiding the control also hides the curve info dialog.
                curveInfoDialog.Hide();

            }
        }
        #endregion

        #region

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void enable()
        {
            // Show and Hide change visibility, so both go through OnVisibleChanged.
            Show();
        }
        #endregion

        #region
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void disable()
        {
            Hide();
        }
        #endregion

        #region _UpdateFrequencyRangeForRECD

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSliderRange()
        {
            // The slider starts at 100 to 10000 Hz. It is narrowed only when the coupler is
            // enabled and one ear, not both, is selected.
            frequencySlider.Minimum = 100;
            frequencySlider.Maximum = 10000;
            if (mainLogic.SessionLogic.CouplerEnabled && mainLogic.CurrentEarSide != EarSide.Both)
            {
                IList<XYPoint> points =
                    mainLogic.SessionLogic.GetRECDData(mainLogic.CurrentEarSide);
                if (points != null && points.Count > 0)
                {
                    int min = 100;
                    int max = 10000;

                    // The first and last RECD points are used as the lowest and highest
                    // frequencies, and each narrows the range only inward. For example, points
                    // from 125.7 to 8000 give a slider of 125 to 8000 because the cast truncates,
                    // and points from 50 to 12000 leave 100 to 10000.
                    if (points[0].X > 100)
                    {
                        min = (int)points[0].X;
                    }
                    if (points[points.Count - 1].X < 10000)
                    {
                        max = (int)points[points.Count - 1].X;
                    }

                    frequencySlider.Minimum = min;
                    frequencySlider.Maximum = max;
                }
            }
        }
        #endregion

        #region OnGainTestClicked

        /// <summary>
        /// Acts only while cursors are visible. It sets the cursor test type to Discomfort and
        /// shows the cursors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGainTestClicked(object sender, EventArgs e)
        {
            if (cursorVisible)
            {
                currentTestType = REMCommon.REMTestType.Discomfort;
                ShowCursors(true);
            }
        }
        #endregion

        #region OnTestTypeReset

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTestTypeReset(object sender, EventArgs e)
        {
            // Resetting sets the type to Notindividiual and hides the cursors, again only while
            // they are visible.
            if (cursorVisible)
            {
                currentTestType = REMCommon.REMTestType.Notindividiual;
                ShowCursors(false);
            }
        }
        #endregion

        #region OnAltTestClicked

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAltTestClicked(object sender, EventArgs e)
        {
            // The alternate test sets the cursor type to RECD and shows the cursors.
            if (cursorVisible)
            {
                currentTestType = REMCommon.REMTestType.RECD;
                ShowCursors(true);
            }
        }
        #endregion

        #region OnAltTestReset

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAltTestReset(object sender, EventArgs e)
        {
            if (cursorVisible)
            {
                currentTestType = REMCommon.REMTestType.Notindividiual;
                ShowCursors(false);
            }
        }
        #endregion

        #region OnSecondaryChartMouseMove

        /// <summary>
        /// The position comes from Cursor.Position mapped to the left chart, not from the event
        /// arguments. Repeated events at the same point are dropped before the cursor is updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSecondaryChartMouseMove(object sender, MouseEventArgs e)
        {
            if (!cursorVisible)
                return;

            Point pos = leftChart.PointToClient(Cursor.Position);

            if (pos.X == lastCursorPosition.X && pos.Y == lastCursorPosition.Y)
                return;

            lastCursorPosition = new Point(pos.X, pos.Y);
            UpdateCursorAtPoint(pos);
        }
        #endregion

        #region OnPrimaryChartMouseMove

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrimaryChartMouseMove(object sender, MouseEventArgs e)
        {
            if (!cursorVisible)
                return;

            // Same as the left-chart handler, but mapped to the primary chart. Both handlers share
            // lastCursorPosition, so one chart's last point can suppress an update on the other.
            Point pos = primaryChart.PointToClient(Cursor.Position);

            if (pos.X == lastCursorPosition.X && pos.Y == lastCursorPosition.Y)
                return;

            lastCursorPosition = new Point(pos.X, pos.Y);
            UpdateCursorAtPoint(pos);
        }
        #endregion

        #region SelectTestLogicOnRelease

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectTestLogicOnRelease(object sender, MouseEventArgs e)
        {
            // The test logic cannot be changed while a test is running.
            if (runningState == REMCommon.TestRunningState.Running)
                return;

            foreach (MainLogic.TestLogic logic in mainLogic.SessionLogic.TestLogics)
            {
                REMCommon.REMTestType tempTestType = logic.TestType;
                // With Notindividiual as base type, the first logic that is not RECD is selected.
                // Otherwise the logic that equals gainTestLogic is selected. The loop stops at the
                // first hit either way.
                if (tempTestType != REMCommon.REMTestType.RECD &&
                    baseTestType == REMCommon.REMTestType.Notindividiual)
                {
                    // The current test logic is assigned only when it differs, so selecting the
                    // same logic again sets nothing.
                    if (logic != mainLogic.SessionLogic.CurrentTestLogic)
                        mainLogic.SessionLogic.CurrentTestLogic = logic;
                    break;
                }
                else if (gainTestLogic == logic)
                {
                    if (logic != mainLogic.SessionLogic.CurrentTestLogic)
                        mainLogic.SessionLogic.CurrentTestLogic = logic;
                    break;
                }
            }
        }
        #endregion

        #region SelectAltTestLogicOnClick

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAltTestLogicOnClick(object sender, MouseEventArgs e)
        {
            if (runningState == REMCommon.TestRunningState.Running)
                return;

            // Ignored while running, when RECD is already the current type, or for any button
            // other than the left one. Otherwise the first RECD logic becomes current.
            if (testLogic.TestType == REMCommon.REMTestType.RECD)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            foreach (MainLogic.TestLogic logic in mainLogic.SessionLogic.TestLogics)
            {
                if (logic.TestType == REMCommon.REMTestType.RECD)
                {
                    if (logic != mainLogic.SessionLogic.CurrentTestLogic)
                        mainLogic.SessionLogic.CurrentTestLogic = logic;
                    break;
                }
            }
        }
        #endregion

        #region FormatCurveLabel

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatCurveLabel(CoordinateSystem cs, XYPoint xyPoint)
        {
            string output = "";
            // Both coordinates are rounded half away from zero, so 2.5 becomes 3 and -2.5 becomes
            // -3, before they are built into the label.
            int x = (int)Math.Round(xyPoint.X, MidpointRounding.AwayFromZero);
            int y = (int)Math.Round(xyPoint.Y, MidpointRounding.AwayFromZero);

            // Left chart label: frequency with a level in dB SPL, or dB gain when the curve view
            // is selected. Text pieces between the values come from the string lookup table.
            if (cs == leftCoordinateSystem)
            {
                string title = REMCommon.Properties.Resource.textHz + StringLookup2.ResourceStrings.I8ugfGSjRn(12450) +
                               y.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn(12458) +
                               REMCommon.Properties.Resource.textDBSPL;
                if (curveRadioButton.Checked)
                {
                    title = REMCommon.Properties.Resource.textHz + StringLookup2.ResourceStrings.I8ugfGSjRn(12464) +
                            y.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn(12472) +
                            REMCommon.Properties.Resource.textDB_Gain;
                }
                output = x.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn(12478) + title;
            }
            else if (cs == primaryCoordinates)
            {
                string title = REMCommon.Properties.Resource.textDB_SPL_In + StringLookup2.ResourceStrings.I8ugfGSjRn(12484) +
                               y.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn(12492) +
                               REMCommon.Properties.Resource.textDBSPL;
                if (barRadioButton.Checked)
                {
                    title = REMCommon.Properties.Resource.textDB_SPL_In + StringLookup2.ResourceStrings.I8ugfGSjRn(12498) +
                            y.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn(12506) +
                            REMCommon.Properties.Resource.textDB_Gain;
                }
                output = x.ToString() + StringLookup2.ResourceStrings.I8ugfGSjRn(12512) + title;
            }
            return output;
        }
        #endregion

        #region OnWheelMouseLeave

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWheelMouseLeave(object sender, MouseEventArgs e)
        {
            // Clears the flag that makes OnMouseWheel change smoothing.
            isLayoutSuspended = false;
        }
        #endregion

        #region OnWheelMouseEnter

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWheelMouseEnter(object sender, MouseEventArgs e)
        {
            // Sets the flag that makes OnMouseWheel change smoothing.
            isLayoutSuspended = true;
        }
        #endregion

        #region OnRemoveTargetPointClicked

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemoveTargetPointClicked(object sender, EventArgs e)
        {
            // The menu item's Tag holds the marker that was clicked. Removal finds the point by
            // exact X match, and only the first matching point is removed, followed by a redraw.
            PointMarker selectedMarker =
                (PointMarker)((System.Windows.Forms.MenuItem)sender).Tag;

            for (int i = 0; i < pointsCurve.DataList.Count; i++)
            {
                if (pointsCurve.DataList[i].X == selectedMarker.Position.X)
                {
                    pointsCurve.DataList.RemoveAt(i);
                    pointsCurve.DataChanged();
                    break;
                }
            }
        }
        #endregion

        #region Mouse Wheel

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Only while the flag is set does a positive delta increase smoothing. Every other
            // delta, zero included, decreases it.
            if (isLayoutSuspended)
            {
                if (e.Delta > 0)
                {
                    ChangeSmoothing(true);
                }
                else
                {
                    ChangeSmoothing(false);
                }
            }
        }
        #endregion

        #region ResetGraph

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetGraph()
        {
            // The axes are configured first so the test logic handler redraws onto the new axes.
            ConfigureChartAxes();
            OnCurrentTestLogicChanged(testLogic);
        }
        #endregion
        /// <summary>
        /// Stores the flag only. Nothing here acts on it.
        /// </summary>
        public bool CurveLabelsMovable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return curveLabelsMovableEnabled; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { curveLabelsMovableEnabled = value; }
        }

        #region UpdateColumnWidths

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateColumnWidths(object sender, EventArgs e)
        {
            // Does nothing while hidden or before both coordinate systems exist.
            if (!Visible)
                return;

            if (primaryCoordinates == null || leftCoordinateSystem == null)
                return;

            int width = Width;
            layoutPanel.SuspendLayout();

            // start is the screen X of value 35 on the primary chart at its lowest Y, minus 3
            // pixels.
            Point leftPoint = primaryCoordinates.ToScreen(new XYPoint(35, primaryCoordinates.YAxis.Min));
            int start = leftPoint.X - 3;
            // For example, width 1000 and a screen X of 103 give start 100 and end (1000 − 200) /
            // 1.644 ≈ 486.6. That makes part ≈ 0.587, so the columns become about 58.7% and 41.3%.
            double end = (width - (2.0 * start)) / 1.644;
            double part = (end + start) / width;

            // The two column styles are replaced together while layout is suspended, so the panel
            // lays out once after both have changed.
            layoutPanel.ColumnStyles[0] =
                new ColumnStyle(SizeType.Percent, (float)part * 100f);
            layoutPanel.ColumnStyles[1] =
                new ColumnStyle(SizeType.Percent, (float)(100 - part * 100));

            layoutPanel.ResumeLayout();
        }
        #endregion
    }
}
