/*
 * Lets the user edit target curves on the chart and keeps the chart, the test logics and the test
 * information panel in step. EditTarget starts and ends an editing session. For REUR, VRA, OHIA
 * and in-situ tests it opens a dialog instead. For other test types it places a point marker
 * locked to the mouse and a PointsCurve that shares the target's data list, and OnChartMouseClick
 * and OnRemovePointClicked then change that list. The fields isEditingTarget, pointMarker and
 * pointsCurve are shared by these methods, and smoothingModifierHeld links the modifier handlers
 * to OnMouseWheel. Initialize must run before any of the mainLogic events reach this control.
 */
namespace ZALNERO.REM.TestUI
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ZALNERO.REM.SettingsUI;

    using ZenveNo.FittingPrescription;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.MelleFen;
    using ZenveNo.UI;
    using ZALNERO.REM.MainLogic;
    using ZALNERO.REM.SettingsData;
    using ZALNERO.REM.TestData;
    using REMCommon;
    using REMCommon.Properties;
    #endregion

    /// <summary>
    /// GUI for analysis, all different GUIs for different measurements
    /// are constructed here.
    /// </summary>
    public partial class ContentArea : UserControl, IContentClient, ICurveUpdates
    {
        #region Marker Editing
        /// <summary>
        /// Clears the flag that OnMouseWheel reads, so wheel turns stop changing the smoothing once
        /// the modifier is released.
        /// </summary>
        private void OnSmoothingModifierReleased(object e, MouseEventArgs o)
        {
            smoothingModifierHeld = false;
        }

        /// <summary>
        /// Sets the flag OnMouseWheel checks; while it is true, wheel turns change the smoothing
        /// instead of only doing the base wheel handling.
        /// </summary>
        private void OnSmoothingModifierPressed(object e, MouseEventArgs o)
        {
            smoothingModifierHeld = true;
        }

        /// <summary>
        /// Acts only during a marker-based edit session started by EditTarget, when pointsCurve
        /// exists. A left click adds or replaces a point at the marker's position, and a right
        /// click offers to remove the point under the marker.
        /// </summary>
        private void OnChartMouseClick(object e, MouseEventArgs o)
        {
            if (false == isEditingTarget || null == pointsCurve)
                return;

            if (o.Button == MouseButtons.Left)
            {
                // If the list already holds the marker's position, as judged by Contains, there is
                // nothing to add.
                if (pointsCurve.DataList.Contains(pointMarker.Position) == true)
                    return;

                bool keyExist = false;
                // Keeps the list ordered by ascending X. For example, with points at X 250, 1000
                // and 4000 and the marker at 2000, the first larger X is 4000, so the new point
                // goes in at index 2. The ordering only holds if the list was already sorted.
                for (int i = 0; i < pointsCurve.DataList.Count; i++)
                {
                    if (pointsCurve.DataList[i].X > pointMarker.Position.X)
                    {
                        pointsCurve.DataList.Insert(i, new XYPoint(pointMarker.Position.X, pointMarker.Position.Y));
                        keyExist = true;
                        break;
                    }
                    else if (pointsCurve.DataList[i].X == pointMarker.Position.X)
                    {
                        pointsCurve.DataList[i] = new XYPoint(pointMarker.Position.X, pointMarker.Position.Y);
                        keyExist = true;
                        break;
                    }
                }

                // No existing point has a larger or equal X, so the new point belongs at the end;
                // this also covers an empty list.
                if (!keyExist)
                    pointsCurve.DataList.Add(new XYPoint(pointMarker.Position.X, pointMarker.Position.Y));

                // Tells the chart the shared list changed so the curve is redrawn.
                pointsCurve.DataChanged();
            }

            if (o.Button == MouseButtons.Right)
            {
                // The menu appears only when the marker sits exactly on an existing point. The
                // marker travels in Tag so that OnRemovePointClicked can read its position.
                if (pointsCurve.DataList.Contains(pointMarker.Position) == true)
                {
                    ContextMenu menu = new ContextMenu();

                    MenuItem menuItem = new MenuItem("Remove selected point!");
                    menuItem.Click += new EventHandler(OnRemovePointClicked);
                    menuItem.Tag = pointMarker;

                    menu.MenuItems.Add(menuItem);
                    menu.Show(this, o.Location);
                }
                // Runs whether or not a menu was shown.
                pointsCurve.DataChanged();
            }
        }

        /// <summary>
        /// Removes the first point whose X equals the marker's X, matching on X alone because left
        /// clicks keep one point per frequency. It redraws only if a point was removed.
        /// </summary>
        private void OnRemovePointClicked(object e, EventArgs o)
        {
            PointMarker marker = (PointMarker)((MenuItem)e).Tag;
            for (int i = 0; i < pointsCurve.DataList.Count; i++)
            {
                if (pointsCurve.DataList[i].X == marker.Position.X)
                {
                    pointsCurve.DataList.RemoveAt(i);
                    pointsCurve.DataChanged();
                    break;
                }
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Calls the base handling first. A positive Delta raises the smoothing; zero or a negative
        /// Delta passes false.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (smoothingModifierHeld)
            {
                if (e.Delta > 0)
                    ChangeSmoothing(true);
                else
                    ChangeSmoothing(false);
            }
        }

        /// <summary>
        /// Handles only right clicks. The speech banana menu is offered only on a single,
        /// non-combined screen whose current test is OHIA, and its check mark mirrors testLogic's
        /// ShowSpeechBanana setting.
        /// </summary>
        private void OnChartRightClick(object e, MouseEventArgs o)
        {
            if (o.Button != MouseButtons.Right)
                return;

            if (!mainLogic.SessionLogic.CombinedScreen && 
                mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == REMTestType.OHIATest)
            {
                ContextMenu menu = new ContextMenu();
                MenuItem menuItem = new MenuItem(Resource.SpeechBanana);
                menuItem.Click += new EventHandler(OnToggleSpeechBananaClicked);
                menu.MenuItems.Add(menuItem);
                if (testLogic.TestSetup.ShowSpeechBanana)
                    menuItem.Checked = true;
                menu.Show(this, o.Location);
            }
        }

        /// <summary>
        /// Flips the speech banana setting and redraws the curves so the change shows at once.
        /// </summary>
        private void OnToggleSpeechBananaClicked(object e, EventArgs o)
        {
            testLogic.TestSetup.ShowSpeechBanana = !testLogic.TestSetup.ShowSpeechBanana;
            UpdateCurves2();
        }

        /// <summary>
        /// The event may arrive on a worker thread. BeginInvoke posts the same handler to the UI
        /// thread and returns at once, so the chart is only touched on the UI thread. After the
        /// curves are redrawn, the target curves are rebuilt and the protocol's temporary target
        /// settings are passed to the information panel.
        /// </summary>
        private void OnTargetChanged()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TargetChangedDelegate(OnTargetChanged));
                return;
            }
            UpdateCurves2();
            BuildAllTargetCurves();

            testInformations.SetTarget(mainLogic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings);
        }

        /// <summary>
        /// Copies the Y-axis range of the background curve's coordinate system into the chart
        /// intensity limits of the current test and of every test sharing that coordinate system.
        /// It does nothing before a background curve exists.
        /// </summary>
        private void OnYAxisRangeChanged(object e, bool o)
        {
            if (null == backgroundCurve)
                return;

            // The int casts below truncate toward zero, so an axis maximum of 99.7 is stored as
            // 99.
            double highIntensity = backgroundCurve.CoordinateSystem.YAxis.Max;
            double lowIntensity = backgroundCurve.CoordinateSystem.YAxis.Min;

            // On a reversed axis the roles swap. For example, with YAxis.Max 120 and Min -10,
            // MinimumChartIntensity becomes 120 and MaximumChartIntensity becomes -10, and
            // SetChartIntensity receives (-10, 120). On a normal axis SetChartIntensity receives
            // (120, -10) and the minimum is -10.
            if (chart.GetReverseYAxis() && null != testLogic && null != testLogic.TestDataSet)
            {
                SetChartIntensity(testLogic.TestType, (int)lowIntensity, (int)highIntensity);
                testLogic.TestDataSet.MinimumChartIntensity = (int)highIntensity;
                testLogic.TestDataSet.MaximumChartIntensity = (int)lowIntensity;
                testLogic.TestSetup.MinimumChartIntensity = (int)highIntensity;
                testLogic.TestSetup.MaximumChartIntensity = (int)lowIntensity;
            }
            else if (!chart.GetReverseYAxis() && null != testLogic && null != testLogic.TestDataSet)
            {
                SetChartIntensity(testLogic.TestType, (int)highIntensity, (int)lowIntensity);
                testLogic.TestDataSet.MinimumChartIntensity = (int)lowIntensity;
                testLogic.TestDataSet.MaximumChartIntensity = (int)highIntensity;
                testLogic.TestSetup.MinimumChartIntensity = (int)lowIntensity;
                testLogic.TestSetup.MaximumChartIntensity = (int)highIntensity;
            }

            // Loop through ehm all testlogics to match graph-cordinate-system and update the "proper" (min max).
            foreach (TestLogic tl in testLogics)
            {
                // Only tests whose test group selects this same coordinate system take the new
                // range. The TestSetup values are written only when the test has a TestDataSet.
                if (SelectCoordinateSystem(tl.TestGroup()) == backgroundCurve.CoordinateSystem)
                {
                    if (chart.GetReverseYAxis() && null != tl.TestDataSet)
                    {
                        tl.TestDataSet.MinimumChartIntensity = (int)highIntensity;
                        tl.TestDataSet.MaximumChartIntensity = (int)lowIntensity;
                        tl.TestSetup.MinimumChartIntensity = (int)highIntensity;
                        tl.TestSetup.MaximumChartIntensity = (int)lowIntensity;
                    }
                    else if (!chart.GetReverseYAxis() && null != tl.TestDataSet)
                    {
                        tl.TestDataSet.MinimumChartIntensity = (int)lowIntensity;
                        tl.TestDataSet.MaximumChartIntensity = (int)highIntensity;
                        tl.TestSetup.MinimumChartIntensity = (int)lowIntensity;
                        tl.TestSetup.MaximumChartIntensity = (int)highIntensity;
                    }
                }
            }
            // Runs even when testLogic is null, so the background is always redrawn with the new
            // axis.
            UpdateBackgroundCurve();
        }

        /// <summary>
        /// Enabled is the property declared below, backed by isEnabled; it hides the control's own
        /// Enabled. The new level is stored as a temporary input level on the current test logic,
        /// and the targets are rebuilt for it.
        /// </summary>
        private void OnInputLevelChanged(object e, int o)
        {
            if (Enabled == false)
                return;

            if (null != mainLogic.SessionLogic.CurrentTestLogic)
            {
                mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(o);
                BuildAllTargetCurves();
            }
        }

        private void SetFmMode(FMMode e)
        {
            // The chart's FM mode is set before UpdateInputLevel runs, so the refresh sees the new
            // mode.
            chart.FMMode = e;
            UpdateInputLevel();
        }

        private void OnTestPropertyChanged(object e, System.ComponentModel.PropertyChangedEventArgs o)
        {
            // Reacts only to the InputLevel property. The temporary level is reset first so that
            // UpdateInputLevel shows the test's own level instead of a leftover temporary one.
            if (o.PropertyName == "InputLevel")
            {
                testLogic.ResetTemporaryInputLevel();
                UpdateInputLevel();
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets true if this instance is enabled, false otherwise.
        /// </summary>
        public bool Enabled
        {
            // Only stores the flag read by OnInputLevelChanged; it does not change the base
            // control's enabled state or its child controls.
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        /// <summary>
        /// Sets in which client it is placed in
        /// </summary>
        public string ClientName
        {
            // Passes the value straight on, so TestInformationControl must be set before this is
            // used.
            set { testInformations.SetClientName(value); }
        }

        /// <summary>
        /// Determines if the Y-axis should be in the positive or negative direction. Default is false.
        /// </summary>
        public bool ReversedCoordinateSystem
        {
            set
            {
                // The axis direction is changed first, and UpdateYAxis then redraws the axis in
                // that direction.
                chart.SetReverseYAxis(value);
                UpdateYAxis();
            }
        }

        /// <summary>
        /// Determintes if the client is in Numbers mode or not.
        /// </summary>
        public bool TabelMode
        {
            // Values written here are ignored.
            set
            {
                // empty nothing to do.
            }
        }

        /// <summary>
        /// Sets the Test Info. Control
        /// </summary>
        public TestInformations TestInformationControl
        {
            set
            {
                // A null value clears the reference without subscribing. A non-null panel fills
                // its container, and its prescription and curve comment changes are routed to this
                // control.
                testInformations = value;
                if (null != value)
                {
                    testInformations.Dock = DockStyle.Fill;
                    testInformations.FittingPrescriptionChangedEvent += ApplyFittingPrescription;
                    testInformations.CurveCommentChanged += SetCurveComment;
                }
            }
        }

        /// <summary>
        /// Determines if the cursor will be visible.
        /// </summary>
        public bool CursorVisible
        {
            set
            {
                // Stores the flag and shows or hides the chart crosshair to match.
                cursorVisible = value;
                SetCrosshairVisible(cursorVisible);
            }
        }

        public TargetSettingsCommon Target
        {
            // Passes the target settings to the information panel; testInformations must already
            // be set.
            set { testInformations.SetTarget(value); }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Subscribes this control to the session, protocol and ear side events of mainLogic. Each
        /// call adds another subscription, so it should run once; a second call makes every handler
        /// run twice per event.
        /// </summary>
        public void Initialize()
        {
            mainLogic.EarSideChangedEvent += OnEarSideChanged;
            mainLogic.SwapReferenceMicrophoneChangedEvent += ResetTitlePicture;
            mainLogic.SessionManager.SelectedSessionChanged += OnSessionSelected;
            mainLogic.SessionLogic.CurrentTestLogicEvent += OnCurrentTestChanged;
            mainLogic.SessionLogic.CombinedScreenStateEvent += OnCombinedScreenToggled;
            mainLogic.ProtocolManager.CurrentProtocolChanged += OnProtocolSetupChanged;
            mainLogic.SessionManager.OverlaySessionChanged += OnSessionChanged;
            mainLogic.SessionLogic.TestRunningStateEvent += OnTestRunningStateChanged;
            mainLogic.SessionLogic.CouplerChangedEvent += OnReferenceMicrophoneSwapped;
            mainLogic.SessionLogic.TargetChangedEvent += OnTargetChanged;
        }

        /// <summary>
        /// Updates label and triggers info update.
        /// </summary>
        public void UpdateCurveLabel()
        {
            // Uses the current test's curve information when one exists. Otherwise it falls back
            // to the test logic's own information and also rebuilds the target curves.
            List<string> label = new List<string>();
            List<string> info = new List<string>();

            if (null != testLogic && null != testLogic.TestDataSet.CurrentTest)
            {
                testLogic.TestDataSet.CurrentTest.GetCurveInformation(label, info);
                UpdateInformations(label, info);
            }
            else
            {
                if (null != testLogic)
                {
                    testLogic.GetTestInformation(label, info);
                    UpdateInformations(label, info);
                    BuildAllTargetCurves();
                }
            }
        }

        /// <summary>
        /// Edit true starts editing and edit false ends it, with the behaviour chosen by test type.
        /// REUR edits gain points in a dialog and ignores false. VRA and the OHIA or in-situ types
        /// open a curve dialog on true and ignore false. Every other type uses the marker-based
        /// session on the chart.
        /// </summary>
        public void EditTarget(bool edit)
        {
            if (REMTestType.REUR == testLogic.TestType)
            {
                if (edit == false)
                    return;

                // Only the gain curve can be edited, so the gain view is switched on after telling
                // the user.
                if (!gainRadioButton.Checked)
                {
                    ZenveNo.UI.MessageBox.Show(Resource.textOnlyGainCanBeEdited);
                    gainRadioButton.Checked = true;
                }
                // With no current test the cast gives null, the dialog opens with an empty list,
                // and a new REUR test is created if the user confirms.
                REURTest reurTest = (REURTest)testLogic.TestDataSet.CurrentTest;

                List<XYPoint> newList = new List<XYPoint>();
                if (null != reurTest)
                {
                    List<XYPoint> allFrequencyList = new List<XYPoint>();
                    allFrequencyList = (List<XYPoint>)reurTest.GetEditDataGain(EditPointsDialog.Intensities);
                    int startFreq = reurTest.Settings.StartFreq;
                    int stopFreq = reurTest.Settings.StopFreq;

                    // Sentence-based and closed word-based recordings keep all points. Other
                    // recordings keep only points inside StartFreq..StopFreq, inclusive. For
                    // example, with 250 and 6000, a point at 125 is dropped while 250 and 6000 are
                    // kept.
                    if (reurTest.CurveRecordedMethod == RecordedMethod.SentenceBased ||
                        reurTest.CurveRecordedMethod == RecordedMethod.WordBased_Close)
                    {
                        newList = allFrequencyList;
                    }
                    else
                    {
                        foreach (XYPoint item in allFrequencyList)
                        {
                            if (item.X >= startFreq && item.X <= stopFreq)
                                newList.Add(item);
                        }
                    }
                }

                EditPointsDialog epd = new EditPointsDialog(newList);
                epd.enableSelectBothEars(false);
                // The dialog requires at least four points before it can be accepted.
                epd.MinimumDataCount = 4;
                DialogResult result = epd.ShowDialog();

                bool bothEars = epd.BothEars;

                if (result == DialogResult.OK)
                {
                    if (null == reurTest)
                    {
                        reurTest = new REURTest(testLogic.TestSetup, mainLogic.CurrentEarSide, InputLevel, false);
                        testLogic.TestDataSet.AddNewTest(reurTest, true);
                    }

                    // The edited gain is stored before the display refresh, the curve list notice
                    // and the highlight, so each of them sees the new data. The targets are then
                    // recomputed from the changed REUR measurement.
                    reurTest.SetManualDataGain(epd.List);
                    ShowTestData();
                    if (null != curveListChanged)
                        curveListChanged();

                    HighlightTestData(testLogic.TestDataSet.CurrentTest);

                    if (bothEars)
                        mainLogic.SessionLogic.TransferToOppositeEar(reurTest);

                    mainLogic.SessionLogic.UpdateTargetsAfterREURMeasurementChanged();
                }
                return;
            }

            if (testLogic.TestType == REMTestType.VRATest)
            {
                if (edit == true)
                {
                    CurveEditDialog ced = new CurveEditDialog(testLogic.TestDataSet, mainLogic.CurrentEarSide);
                    DialogResult result = ced.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        ShowTestData();
                        if (null != curveListChanged)
                            curveListChanged();

                        HighlightTestData(testLogic.TestDataSet.CurrentTest);
                    }
                    return;
                }
            }

            // VRA with edit false has nothing to close, because its editing happens entirely in
            // the dialog.
            if (testLogic.TestType == REMTestType.VRATest
                && edit == false)
            {
                return;
            }

            if (REMTestType.OHIATest == testLogic.TestType ||
                REMTestType.MPOInSituTest == testLogic.TestType ||
                REMTestType.EarInSituTest == testLogic.TestType)
            {
                if (true == edit)
                {
                    CurveEditDialog ced;
                    // For OHIA in the gain view, the dialog is opened as an EarInSitu edit;
                    // otherwise the test's own type is used.
                    if (REMTestType.OHIATest == testLogic.TestType && gainRadioButton.Checked)
                    {
                        ced = new CurveEditDialog(testLogic.TestDataSet, mainLogic.CurrentEarSide, InputLevel, REMTestType.EarInSituTest);
                    }
                    else
                    {
                        ced = new CurveEditDialog(testLogic.TestDataSet, mainLogic.CurrentEarSide, InputLevel);
                    }
                    DialogResult result = ced.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        BuildAllTargetCurves();
                        // An accepted manual edit marks the prescription as Custom so the panel no
                        // longer shows a computed one.
                        testInformations.SelectFittingPrescription(FittingPrescriptionType.Custom);
                    }
                    return;
                }
            }

            if (REMTestType.OHIATest == testLogic.TestType ||
                REMTestType.MPOInSituTest == testLogic.TestType ||
                REMTestType.EarInSituTest == testLogic.TestType)
            {
                if (false == edit)
                    return;
            }

            TargetData target = mainLogic.SessionLogic.ManualTarget(InputLevel, mainLogic.CurrentEarSide);

            // A session starts only when no marker exists; edit true during a running session
            // changes nothing.
            if (null == pointMarker && edit != false)
            {
                OctaveFrequencyList freqList = new OctaveFrequencyList();

                isEditingTarget = true;
                pointMarker = chart.NewPointMarker(true, true, System.Drawing.ContentAlignment.MiddleCenter);
                chart.AddMarker(pointMarker);
                // The marker snaps to valid frequencies between 125 and 8000 Hz and to the values
                // from CreateLevelValues, and it starts at (1000, 50).
                pointMarker.SetValidXPositions(freqList.GetValidFrequencies(125, 8000, RecordingMethod.OnFrequency));
                pointMarker.SetValidYPositions(CreateLevelValues());
                pointMarker.PointType = PointType.Colored;
                chart.LockMarkerToMouse = pointMarker;
                pointMarker.Color = System.Drawing.Color.FromArgb(150, System.Drawing.Color.Gray);
                pointMarker.CoordinateSystem = backgroundCurve.CoordinateSystem;
                pointMarker.PointSize = 13;
                pointMarker.Position = new XYPoint(1000, 50);
                // The input level scroll bar and the information panel are disabled so that the
                // target cannot be rebuilt under the edit.
                chart.inputLevelScrollBar.Enabled = false;
                testInformations.Enabled = false;

                if (target.TargetDataList.Count > 0)
                {
                    foreach (LineCurve item in targetCurves)
                    {
                        // Looks for the displayed target curve whose list is the very same
                        // instance as the manual target's list. The PointsCurve then shares that
                        // list, so point clicks change the target directly. In HL mode it gets the
                        // list returned by ConvertSplToHl instead.
                        if (item.DataList == target.TargetDataList)
                        {
                            pointsCurve = chart.NewCurve<PointsCurve>();
                            pointsCurve.CoordinateSystem = item.CoordinateSystem;
                            pointsCurve.LineVisible = true;
                            pointsCurve.LineColor = item.Color;
                            pointsCurve.Color = item.Color;
                            pointsCurve.DataList = item.DataList;
                            if (IsHlModeActive())
                            {
                                pointsCurve.DataList = ConvertSplToHl(pointsCurve.DataList);
                            }
                            pointsCurve.PointType = PointType.DefaultActive;
                            chart.AddCurve(pointsCurve);
                            pointsCurve.DataChanged();
                            break;
                        }
                    }
                    // If the manual target is not shown, the temporary target's curve is used in
                    // the same way.
                    if (null == pointsCurve && null != testLogic.TemporaryTarget)
                    {
                        foreach (LineCurve item in targetCurves)
                        {
                            if (item.DataList == testLogic.TemporaryTarget.TargetDataList)
                            {
                                pointsCurve = chart.NewCurve<PointsCurve>();
                                pointsCurve.CoordinateSystem = item.CoordinateSystem;
                                pointsCurve.LineVisible = true;
                                pointsCurve.LineColor = item.Color;
                                pointsCurve.Color = item.Color;
                                pointsCurve.DataList = item.DataList;
                                if (IsHlModeActive())
                                {
                                    pointsCurve.DataList = ConvertSplToHl(pointsCurve.DataList);
                                }
                                pointsCurve.PointType = PointType.DefaultActive;
                                chart.AddCurve(pointsCurve);
                                pointsCurve.DataChanged();
                                break;
                            }
                        }
                    }

                }
                else
                {
                    // With an empty target, a gray line curve is created on the marker's
                    // coordinate system, backed by the target's list and added to targetCurves. A
                    // PointsCurve is then placed on top of it for editing.
                    LineCurve lineCurve;

                    lineCurve = chart.NewCurve<LineCurve>();
                    lineCurve.CoordinateSystem = pointMarker.CoordinateSystem;
                    chart.AddCurve(lineCurve);
                    lineCurve.DataList = target.TargetDataList;
                    if (IsHlModeActive())
                    {
                        lineCurve.DataList = ConvertSplToHl(lineCurve.DataList);
                    }

                    targetCurves.Add(lineCurve);

                    lineCurve.TextMarkerVisible = false;
                    lineCurve.CurveTextMarker.Text = "";
                    lineCurve.Color = System.Drawing.Color.Gray;
                    pointsCurve = chart.NewCurve<PointsCurve>();
                    pointsCurve.CoordinateSystem = lineCurve.CoordinateSystem;
                    pointsCurve.LineVisible = true;
                    pointsCurve.LineColor = lineCurve.Color;
                    pointsCurve.Color = lineCurve.Color;
                    pointsCurve.DataList = lineCurve.DataList;
                    if (IsHlModeActive())
                    {
                        pointsCurve.DataList = ConvertSplToHl(pointsCurve.DataList);
                    }
                    pointsCurve.PointType = PointType.DefaultActive;
                    chart.AddCurve(pointsCurve);
                    return;
                }
            }
            else if (edit == false)
            {
                // When the session edited the temporary target, that target is saved as a real
                // target in the data set. It is then cleared and dropped so the next session does
                // not treat it as temporary.
                if (testLogic.TemporaryTarget != null &&
                    pointsCurve.DataList == testLogic.TemporaryTarget.TargetDataList)
                {
                    testLogic.TestDataSet.AddNewTarget(
                        testLogic.TemporaryTarget.EarSide,
                        testLogic.TemporaryTarget.TestType,
                        testLogic.TemporaryTarget.TargetDataList,
                        testLogic.TemporaryTarget.TargetSettings,
                        testLogic.TemporaryTarget.InputLevel);
                    testLogic.TemporaryTarget.ClearTargetData();
                    testLogic.TemporaryTarget = null;
                }

                // Ends the session by enabling the controls again and removing the marker and
                // editing curve. The fields are reset so a later EditTarget(true) can start a
                // fresh session, and the target curves are rebuilt from the stored data.
                chart.inputLevelScrollBar.Enabled = true;
                testInformations.Enabled = true;
                isEditingTarget = false;
                chart.RemoveMarker(pointMarker);
                chart.RemoveCurve(pointsCurve);
                pointMarker = null;
                pointsCurve = null;
                BuildAllTargetCurves();
            }
        }

        /// <summary>
        /// Updates the content of user interface if it is required.
        /// Indicates to the client that the measurement or display settings
        /// might have been changed. This method is to be called as GUI refreshing
        /// is a expensive operation so the client can test a flag if an update is
        /// required.
        /// </summary>
        public void UpdateUI()
        {
            // Refresh invalidates the control and its children and repaints them at once instead
            // of waiting for the next paint message.
            this.Refresh();
        }
        #endregion

    }
}
