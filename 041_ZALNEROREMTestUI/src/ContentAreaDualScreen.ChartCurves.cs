/*
 * Builds and refreshes the two charts of the dual-screen test view: a left chart plotted against
 * frequency on a logarithmic axis, and a primary chart plotted against input level in dB SPL.
 * ConfigureChartAxes creates or reuses the coordinate systems that every other method here draws
 * into. It therefore has to run before ShowUnitsAccordingToRadioButton, UpdateHearingCurves or the
 * target methods touch those systems. UpdateHearingCurves layers filled bands, threshold points
 * and the speech banana on the left chart. RebuildTestCharts and AddTargetCurves regenerate the
 * measured curves and the target curves on both charts. The radio buttons, the HL display mode and
 * the advanced-gridlines setting decide which curves and which units appear.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenveNo.UI;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.CommonTools;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.TestData;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI;
using ZenveNo.FittingPrescription;
using REMCommon;
using REMCommon.FittingPrescription;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    ///     Dual Screen Test UI 
    /// </summary>
    public partial class ContentAreaDualScreen : UserControl, IContentClient, ICurveUpdates
    {
        #region METHODS
        /// <summary>
        ///     Setup Coordinate systems
        /// </summary>
        private void ConfigureChartAxes()
        {
            // Both charts get the same pair of grid steps so their gridlines line up; the
            // secondary grid at step 55 is drawn only when the advanced-gridlines setting is on.
            this.leftChart.SetPrimaryGridStep(11);
            this.primaryChart.SetPrimaryGridStep(11);
            this.leftChart.SetSecondaryGridStep(55);
            this.primaryChart.SetSecondaryGridStep(55);
            this.leftChart.SetSecondaryGridEnabled(this.mainLogic.GeneralSettings.ShowAdvancedGridlines);
            this.primaryChart.SetSecondaryGridEnabled(this.mainLogic.GeneralSettings.ShowAdvancedGridlines);

            // The coordinate system is created once and kept in a field. On later calls it is
            // reused, and its old grid lines are cleared so a settings change does not stack
            // duplicate lines.
            if (this.leftCoordinateSystem == null)
            {
                this.leftCoordinateSystem = this.leftChart.NewCoordinateSystem();
            }
            else
            {
                this.leftCoordinateSystem.YAxis.ClearGridLines();
                this.leftCoordinateSystem.XAxis.ClearGridLines();
                // This relies on primaryCoordinates having been created further down during the
                // first call, which is also when leftCoordinateSystem was created.
                this.primaryCoordinates.XAxis.ClearLabels();
            }
            this.leftCoordinateSystem.LockAxesAspectRatio(100, 5000);
            this.leftCoordinateSystem.XAxis.UnitTextPosition = UnitTextPlacement.None;
            this.leftCoordinateSystem.YAxis.UnitTextPosition = UnitTextPlacement.None;
            Axis axis;
            // The left X axis spans 100 Hz to 12 kHz on a logarithmic scale, so each decade takes
            // equal width; its tick texts are custom labels read from the language resources.
            axis = this.leftCoordinateSystem.XAxis;
            axis.Min = 100;
            axis.Max = 12000;
            axis.SetUnits(REMCommon.Properties.Resource.textkHz, 1);
            axis.Logarithmic = true;
            axis.LabelFormat = Language.GetString("TEXT_CHANNEL_FORMAT_X");
            axis.OrderIndex = -1;
            axis.UnitTextPosition = UnitTextPlacement.None;
            axis.ClearGridLines();
            axis.ClearLabels();
            // Advanced mode labels a denser set (200, 500, 1k, 1.6k, 2.5k, 4k, 8k, 10k), adds
            // width-2 dashed lines at chosen frequencies and adds automatic minor lines. Basic
            // mode labels the octaves from 125 Hz to 8 kHz plus 10 kHz.
            if (this.mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axis.AddCustomLabel(200, Language.GetString("X_AXIS_FREQUENCY_200"));
                axis.AddCustomLabel(500, Language.GetString("X_AXIS_FREQUENCY_500"));
                axis.AddCustomLabel(1000, Language.GetString("X_AXIS_FREQUENCY_1K"));
                axis.AddCustomLabel(1600, Language.GetString("X_AXIS_FREQUENCY_1_6K"));
                axis.AddCustomLabel(2500, Language.GetString("X_AXIS_FREQUENCY_2_5K"));
                axis.AddCustomLabel(4000, Language.GetString("X_AXIS_FREQUENCY_4K"));
                axis.AddCustomLabel(8000, Language.GetString("X_AXIS_FREQUENCY_8K"));
                axis.AddCustomLabel(10000, Language.GetString("X_AXIS_FREQUENCY_10K"));
                axis.AddGridLines(2.0f, LineStyle.Dashed, new double[] { 100, 1000, 1600, 2500, 10000, 12000 });
                axis.SetAutoGrid(10, LineStyle.Dashed, 2.0f);
            }
            else
            {
                axis.AddCustomLabel(125, Language.GetString("X_AXIS_FREQUENCY_125"));
                axis.AddCustomLabel(250, Language.GetString("X_AXIS_FREQUENCY_250"));
                axis.AddCustomLabel(500, Language.GetString("X_AXIS_FREQUENCY_500"));
                axis.AddCustomLabel(1000, Language.GetString("X_AXIS_FREQUENCY_1K"));
                axis.AddCustomLabel(2000, Language.GetString("X_AXIS_FREQUENCY_2K"));
                axis.AddCustomLabel(4000, Language.GetString("X_AXIS_FREQUENCY_4K"));
                axis.AddCustomLabel(8000, Language.GetString("X_AXIS_FREQUENCY_8K"));
                axis.AddCustomLabel(10000, Language.GetString("X_AXIS_FREQUENCY_10K"));
                axis.AddGridLines(LineStyle.Dashed, new double[] { 1, 125, 250, 500, 1000, 2000, 4000,
                    8000, 10000});
            }
            // The left Y axis takes its default range from the OAE level group.
            axis = this.leftCoordinateSystem.YAxis;
            axis.LabelFormat = Language.GetString("TEXT_LABEL_FORMAT_DB");
            axis.SetUnits(REMCommon.Properties.Resource.textDB, 1);
            axis.UnitTextPosition = UnitTextPlacement.None;
            axis.Min = YaxisDefines.DefaultMinValue(MeasurementGroup.OaeLevel);
            axis.Max = YaxisDefines.DefaultMaxValue(MeasurementGroup.OaeLevel);
            axis.Logarithmic = false;
            // Clear old grid and labels
            axis.ClearGridLines();
            axis.ClearLabels();
            // Advanced mode overlays two automatic grids, at steps 55 and 11, with different
            // widths; basic mode keeps only the step-11 grid.
            if (this.mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axis.SetAutoGrid(55, LineStyle.Dashed, 1f);
                axis.SetAutoGrid(11, LineStyle.Dashed, 2f);
            }
            else
            {
                axis.SetAutoGrid(11, LineStyle.Dashed, 1f);
            }
            axis.ClearLabels();
            // The labels come from YaxisDefines.GetRange over the final Min and Max, so they must
            // be added after both bounds are set.
            axis.AddMultipleLabels(1, YaxisDefines.GetRange(axis.Min, axis.Max));

            // Created lazily like the left system. No separate clearing branch is needed here
            // because its X and Y axes are each cleared just below.
            if (this.primaryCoordinates == null)
            {
                this.primaryCoordinates = this.primaryChart.NewCoordinateSystem();
            }
            this.primaryCoordinates.LockAxesAspectRatio(5000, 5000);
            this.primaryCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            this.primaryCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;
            // The primary X axis is a linear input level from 35 to 100 dB SPL, labelled every 10
            // dB from 40 to 100, which leaves a 5 dB margin below the first label.
            axis = this.primaryCoordinates.XAxis;
            axis.ClearGridLines();
            axis.ClearLabels();
            axis.Min = 35;
            axis.Max = 100;
            axis.SetUnits(REMCommon.Properties.Resource.textDB_SPL_In, 1);
            axis.Logarithmic = false;
            axis.LabelFormat = Language.GetString("TEXT_SCALE_FORMAT_DB_SPL");
            axis.OrderIndex = -1;
            axis.UnitTextPosition = UnitTextPlacement.None;
            axis.AddCustomLabel(40, Language.GetString("X_AXIS_DB_SPL_40"));
            axis.AddCustomLabel(50, Language.GetString("X_AXIS_DB_SPL_50"));
            axis.AddCustomLabel(60, Language.GetString("X_AXIS_DB_SPL_60"));
            axis.AddCustomLabel(70, Language.GetString("X_AXIS_DB_SPL_70"));
            axis.AddCustomLabel(80, Language.GetString("X_AXIS_DB_SPL_80"));
            axis.AddCustomLabel(90, Language.GetString("X_AXIS_DB_SPL_90"));
            axis.AddCustomLabel(100, Language.GetString("X_AXIS_DB_SPL_100"));
            // Advanced mode draws the 10 dB lines wider and adds thinner lines every 2 dB between
            // them (36 to 98, skipping the multiples of 10); basic mode draws only the 10 dB
            // lines.
            if (this.mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axis.AddGridLines(2f, LineStyle.Dashed, new double[] { 40, 50, 60, 70, 80, 90, 100 });
                axis.AddGridLines(1.0f, LineStyle.Dashed, new double[] { 36, 38, 42, 44, 46, 48,
                                                                        52, 54, 56, 58, 62, 64, 66, 68});
                axis.AddGridLines(1.0f, LineStyle.Dashed, new double[] { 72, 74, 76, 78, 82, 84, 86, 88,
                                                                        92, 94, 96, 98});
            }
            else
            {
                axis.AddGridLines(LineStyle.Dashed, new double[] { 40, 50, 60, 70, 80, 90, 100 });
            }

            // The primary Y axis uses the loudness tolerance group's default range, with the same
            // label and grid scheme as the left Y axis.
            axis = this.primaryCoordinates.YAxis;
            axis.LabelFormat = Language.GetString("TEXT_LABEL_FORMAT_DB");
            axis.SetUnits(REMCommon.Properties.Resource.textDB, 1);
            axis.UnitTextPosition = UnitTextPlacement.None;
            axis.Min = YaxisDefines.DefaultMinValue(MeasurementGroup.LoudnessToleranceLevel);
            axis.Max = YaxisDefines.DefaultMaxValue(MeasurementGroup.LoudnessToleranceLevel);
            axis.Logarithmic = false;
            // Clear old grid and labels
            axis.ClearGridLines();
            axis.ClearLabels();
            if (this.mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axis.SetAutoGrid(11, LineStyle.Dashed, 2f);
                axis.SetAutoGrid(55, LineStyle.Dashed, 1f);
            }
            else
            {
                axis.SetAutoGrid(11, LineStyle.Dashed);
            }
            axis.AddMultipleLabels(1, YaxisDefines.GetRange(axis.Min, axis.Max));

        }
        /// <summary>
        /// Update the speech banana curves based on the TestLogic values
        /// </summary>
        private void UpdateHearingCurves()
        {
            // Without a test logic nothing is removed or drawn, so curves from a previous call
            // stay on the chart.
            if (this.testLogic == null)
            {
                return;
            }
            // For the response gain input/output test, ResponseGainTestLogic is used instead; if
            // it is null, old curves are also left untouched.
            TestLogic testLogic = this.testLogic;
            if (testLogic.TestType == REMTestType.ResponseGainInputOutput)
            {
                testLogic = this.ResponseGainTestLogic;
            }
            if (testLogic == null)
            {
                return;
            }
            // Cleanup old curves
            if (this.markerFillCurve != null)
            {
                this.leftChart.RemoveCurve(this.markerFillCurve);
            }
            if (this.levelFillCurve != null)
            {
                this.leftChart.RemoveCurve(this.levelFillCurve);
            }

            if (this.baseFillCurve != null)
            {
                this.leftChart.RemoveCurve(this.baseFillCurve);
            }
            if (this.pointsCurveOverlay != null)
            {
                this.leftChart.RemoveCurve(this.pointsCurveOverlay);
            }
            // The removals above run before every early return below. Switching ear side, radio
            // button or test type therefore clears the previous bands even when nothing new is
            // drawn, though the fields keep referring to the removed curves until they are
            // replaced.
            if (testLogic.TestType == REMTestType.ResponseGainInputOutput)
            {
                return;
            }
            // With curveRadioButton checked, the left chart shows no hearing bands at all.
            if (this.curveRadioButton.Checked)
            {
                return;
            }
            // Only show data from UCL-UCL test types
            if (testLogic.TestSetup.TestType != REMTestType.UclUcl)
            {
                return;
            }
            // The bands are drawn per ear, so nothing is drawn when both ears are selected.
            if (this.mainLogic.CurrentEarSide == EarSide.Both)
            {
                return;
            }
            // Display data in combinedscreen mode...
            if (testLogic.TestSetup.AllowCombinedScreenMode &&
                this.mainLogic.SessionLogic.CombinedScreen)
            {
                // In combined screen mode every combined logic must also be a UCL-UCL test; a
                // single logic of another type suppresses all bands.
                foreach (TestLogic logic in this.combinedScreenLogics)
                {
                    if (logic.TestSetup.TestType != REMTestType.UclUcl)
                    {
                        return;
                    }
                }
            }
            // The cast requires the UCL-UCL logic to be a REARLogic, which supplies the curve
            // calculations below.
            REARLogic logicRear = (REARLogic)testLogic;
            IList<XYPoint> data = null;
            // The live session takes its UCL data from the running logic; an earlier, selected
            // session supplies its stored curve instead.
            if (this.mainLogic.SessionManager.SelectedSession.IsCurrentSession)
            {
                data = logicRear.UCLCurveInSPL(this.mainLogic.CurrentEarSide);
            }
            else
            {
                data = this.mainLogic.SessionManager.SelectedSession.UCLCurveInSPL(
                    this.mainLogic.CurrentEarSide);
            }

            // In HL mode the SPL points are converted before plotting, so the band matches the
            // converted targets.
            if (this.IsHlModeActive())
            {
                data = this.ConvertSplToHl(data);
            }

            if ((data != null) && (data.Count > 0))
            {
                // The marker band is filled between the UCL curve and a copy raised by 10 dB. For
                // example, a UCL point at (1000, 95) yields an upper point at (1000, 105).
                this.markerFillCurve = this.leftChart.NewCurve<FilledCurve>();
                this.markerFillCurve.DataList = data;
                if (this.markerFillCurve.DataList.Count > 0)
                {
                    this.markerFillCurve.CoordinateSystem = this.leftCoordinateSystem;
                    foreach (XYPoint point in data)
                    {
                        this.markerFillCurve.DataList2.Add(new XYPoint(point.X, point.Y + 10));
                    }

                    // The left ear is red and any other side is blue, both at alpha 100; the
                    // second colour is the dark background at alpha 1.
                    if (this.mainLogic.CurrentEarSide == EarSide.Left)
                    {
                        this.markerFillCurve.Color = Color.FromArgb(100, Colors.Red);
                        this.markerFillCurve.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
                    }
                    else
                    {
                        this.markerFillCurve.Color = Color.FromArgb(100, Colors.Blue);
                        this.markerFillCurve.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
                    }

                    // The first argument to AddCurve orders the curves: this band uses -1, the
                    // speech banana -2.1, the hearing-level band -2.2 and the threshold points
                    // -2.3.
                    this.leftChart.AddCurve(-1, this.markerFillCurve);
                }
            }
            if (this.mainLogic.SessionManager.SelectedSession.IsCurrentSession)
            {
                data = logicRear.HLCurveInSPL(this.mainLogic.CurrentEarSide);
            }
            else
            {
                data = this.mainLogic.SessionManager.SelectedSession.HLCurveInSPL(
                    this.mainLogic.CurrentEarSide);
            }

            if (this.IsHlModeActive())
            {
                data = this.ConvertSplToHl(data);
            }
            if ((data != null) && (data.Count > 0))
            {
                // The hearing-level band runs from the HL curve, held in DataList2, down to a copy
                // lowered by 20 dB. For example, (2000, 40) gives a lower point at (2000, 20).
                this.levelFillCurve = this.leftChart.NewCurve<FilledCurve>();
                this.levelFillCurve.CoordinateSystem = this.leftCoordinateSystem;
                this.levelFillCurve.DataList2 = data;
                this.pointsCurveOverlay = this.leftChart.NewCurve<PointsCurve>();
                this.pointsCurveOverlay.PointType = PointType.Circle;
                this.pointsCurveOverlay.PointSize = 3;
                this.pointsCurveOverlay.CoordinateSystem = this.leftCoordinateSystem;
                // The threshold points always come from the running logic, even when an earlier
                // session is selected, and they are not converted. They are added to the chart
                // only when HL mode is off.
                this.pointsCurveOverlay.DataList = logicRear.CalculateThresholdPoints(this.mainLogic.CurrentEarSide, null, true, false);

                foreach (XYPoint point in this.levelFillCurve.DataList2)
                {
                    this.levelFillCurve.DataList.Add(new XYPoint(point.X, point.Y - 20));
                }
                // The colour roles mirror those of the marker band because the measured curve sits
                // in DataList2 here. The test is on Right rather than Left, but since Both was
                // excluded earlier, left is still red and right is still blue.
                if (this.mainLogic.CurrentEarSide == EarSide.Right)
                {
                    this.levelFillCurve.Color2 = Color.FromArgb(100, Colors.Blue);
                    this.levelFillCurve.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
                    this.pointsCurveOverlay.Color = Color.Blue;
                }
                else
                {
                    this.levelFillCurve.Color2 = Color.FromArgb(100, Colors.Red);
                    this.levelFillCurve.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
                    this.pointsCurveOverlay.Color = Color.Red;
                }

                this.leftChart.AddCurve(-2.2, this.levelFillCurve);
                if (!IsHlModeActive())
                {
                    this.leftChart.AddCurve(-2.3, this.pointsCurveOverlay);
                }
            }
            // Show Speech Banana data
            List<XYPoint> speechData = new List<XYPoint>();
            List<XYPoint> connectData = new List<XYPoint>();
            // GetSpeechBanana fills both lists through ref. connectData becomes the band's second
            // edge and speechData its first, and each is converted separately in HL mode.
            logicRear.GetSpeechBanana(this.mainLogic.CurrentEarSide, ref speechData, ref connectData, true);
            // The banana curve is rebuilt on every call, even when it is not added in the end.
            this.baseFillCurve = this.leftChart.NewCurve<FilledCurve>();
            this.baseFillCurve.CoordinateSystem = this.leftCoordinateSystem;
            this.baseFillCurve.DataList2 = connectData;
            if (IsHlModeActive())
            {
                this.baseFillCurve.DataList2 = this.ConvertSplToHl(this.baseFillCurve.DataList2);
            }

            this.baseFillCurve.DataList = speechData;
            if (IsHlModeActive())
            {
                this.baseFillCurve.DataList = this.ConvertSplToHl(this.baseFillCurve.DataList);
            }

            this.baseFillCurve.Color = Color.FromArgb(100, Color.PowderBlue);
            // The banana is added only when it has at least one point and the test setup asks for
            // the speech banana.
            if ((this.baseFillCurve.DataList.Count > 0) && testLogic.TestSetup.ShowSpeechBanana)
            {
                this.leftChart.AddCurve(-2.1, this.baseFillCurve);
            }
        }
        /// <summary>
        /// Create ContentAreaCurves from TestData in current Session
        /// </summary>
        private void RebuildTestCharts()
        {
            // While the control is disabled, the charts and their old curves are left as they are.
            if (!this.isControlEnabled)
            {
                return;
            }
            this.ClearTestCurves();
            // The first flag records whether the general pass found input/output data, and the
            // second whether it found data of any other group. The flags decide whether the two
            // fallback passes below run.
            bool coordSystemLeftHasUnassignedCurves = false;
            bool coordSystemRightHasUnassignedCurves = false;
            this.ShowUnitsAccordingToRadioButton();

            Chart chart;
            TestUI testUI;
            // Test data gets a TestUI only if its type belongs to the dual screen and its group
            // maps to a chart; each TestUI is kept in testUIs.
            foreach (TestData.TestData test in this.mainLogic.SessionLogic.GetTestDataToShow())
            {
                if (REMUtility.TestTypeIsInDualScreen(test.Settings.TestType))
                {
                    chart = this.GetChartForGroup(test.TestGroup());
                    if (chart != null)
                    {
                        if (test.TestGroup() == MeasurementGroup.InputOutput)
                        {
                            coordSystemLeftHasUnassignedCurves = true;
                        }
                        else
                        {
                            coordSystemRightHasUnassignedCurves = true;
                        }
                        testUI = this.CreateTestUI(test, chart);
                        this.testUIs.Add(testUI);
                    }
                }
            }

            TestLogic preTestLogic = this.mainLogic.SessionLogic.FindLogic(REMTestType.ResponseGainInputOutput);
            if (preTestLogic != null)
            {
                // The output slider is set up for the response gain logic's stimulus frequency;
                // the cast requires that logic's setup to be a TestSetupInputOutput.
                this.SetupOutputSlider(((TestSetupInputOutput)preTestLogic.TestSetup).StimulusFrequencey);
                // Response gain data is added only as a fallback, when the general pass found no
                // input/output data.
                if (!coordSystemLeftHasUnassignedCurves)
                {
                    foreach (TestData.TestData test in
                    this.mainLogic.SessionLogic.GetTestDataToShow(new TestLogic[] { preTestLogic }))
                    {
                        chart = this.GetChartForGroup(test.TestGroup());
                        if (chart != null)
                        {
                            testUI = this.CreateTestUI(test, chart);
                            this.testUIs.Add(testUI);
                        }
                    }
                }
            }
            else
            {
                // Without a response gain logic, the frequency slider and its label are hidden.
                this.frequencySlider.Visible = false;
                this.frequencyLabel.Visible = false;
            }

            // Likewise, when no other-group data was found, data from the current test logic is
            // added. During a response gain input/output test, the logic of baseTestType is used
            // instead.
            if (!coordSystemRightHasUnassignedCurves)
            {

                TestLogic testDataLogic;
                // take response gain data also into account in response gain post test
                if ((this.mainLogic.SessionLogic.CurrentTestLogic != null)
                    && (this.mainLogic.SessionLogic.CurrentTestLogic.TestType ==
                    REMTestType.ResponseGainInputOutput))
                {
                    testDataLogic = this.mainLogic.SessionLogic.FindLogic(this.baseTestType);
                }
                else
                {
                    testDataLogic = this.mainLogic.SessionLogic.CurrentTestLogic;
                }

                if (testDataLogic != null)
                {
                    foreach (TestData.TestData test in
                    this.mainLogic.SessionLogic.GetTestDataToShow(new TestLogic[] { testDataLogic }))
                    {
                        chart = this.GetChartForGroup(test.TestGroup());
                        if (chart != null)
                        {
                            testUI = this.CreateTestUI(test, chart);
                            this.testUIs.Add(testUI);
                        }
                    }
                }
            }
            if (this.testLogic != null)
            {
                // Highlighting runs after all TestUIs for this pass have been created.
                this.HighlightTestData(this.testLogic.TestDataSet.CurrentTest);
            }
        }
        /// <summary>
        /// Create Target UI
        /// </summary>
        private void UpdateTargetCurves()
        {
            // A temporary target is drawn only when the test logic has one with at least one
            // point; the short-circuit order keeps each null check ahead of the member it guards.
            bool temporaryTarget = this.testLogic != null &&
                                this.testLogic.TemporaryTarget != null &&
                                this.testLogic.TemporaryTarget.TargetDataList.Count > 0;
            this.AddTargetCurves(temporaryTarget);
        }
        /// <summary>
        /// Create Target UI
        /// </summary>
        /// <param name="temporaryTarget">
        /// Show temporary target?
        /// </param>
        private void AddTargetCurves(bool temporaryTarget)
        {
            if (this.testLogic == null)
            {
                return;
            }
            // This uses the same response gain substitution as UpdateHearingCurves; the temporary
            // target further down still reads this.testLogic.
            TestLogic testLogic = this.testLogic;
            if (this.testLogic.TestType == REMTestType.ResponseGainInputOutput)
            {
                testLogic = this.ResponseGainTestLogic;
            }

            ClearTargetCurves();

            Chart chart;
            LineCurve lineCurve;
            foreach (TargetData target in
                this.mainLogic.SessionLogic.GetTargetDataToShow(testLogic))
            {
                // UCL-UCL targets need labelRadioButton checked, and contralateral suppression
                // targets need curveRadioButton checked. The Hide flag is written on the target
                // object itself, so it stays set after this method returns.
                if (target.TestType == REMTestType.UclUcl && !this.labelRadioButton.Checked)
                {
                    target.Hide = true;
                    continue;
                }
                else if (target.TestType == REMTestType.ContralateralSuppression
                    && !this.curveRadioButton.Checked)
                {
                    target.Hide = true;
                    continue;
                }
                target.Hide = false;

                // A visible target with no points gets no curve but stays marked as not hidden.
                if (target.TargetDataList.Count == 0)
                {
                    continue;
                }

                chart = this.GetChartForTestType(target.TestType);
                // The curve is added to its chart and coordinate system before DataList is
                // assigned; in HL mode the data is replaced by converted points.
                lineCurve = chart.NewCurve<LineCurve>();
                lineCurve.CurveTextMarker.MouseClicked += this.ShowTargetContextMenu;
                lineCurve.CoordinateSystem = this.GetCoordinateSystem(
                    REMUtility.GetTestGroup(target.TestType));
                chart.AddCurve(lineCurve);
                lineCurve.DataList = target.TargetDataList;
                if (this.IsHlModeActive())
                {
                    lineCurve.DataList = this.ConvertSplToHl(lineCurve.DataList);
                }

                // The marker text uses an 8-pixel font whose family name comes from the language
                // resources.
                lineCurve.CurveTextMarker.Font = new System.Drawing.Font(
                    Language.GetString("TEXT_FONT_ARIAL"),
                    8F,
                    System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Pixel);
                this.lineCurves.Add(lineCurve);

                lineCurve.TextMarkerVisible = true;
                // A NAL-R UCL-UCL target at input level 90 is drawn red with a dynamic range
                // label; every other target is gray and labelled with its handle.
                if (this.mainLogic.SessionLogic.TargetLogic != null &&
                    this.mainLogic.SessionLogic.TargetLogic.FittingPrescriptionType == FittingPrescriptionType.NAL_R &&
                    target.TestType == REMTestType.UclUcl &&
                    target.InputLevel == 90)
                {
                    lineCurve.CurveTextMarker.Text = Language.GetString("TEXT_DYNAMIC_RANGE_90Z");
                    lineCurve.Color = Color.Red;
                }
                else
                {
                    lineCurve.CurveTextMarker.Text = target.TargetHandle();
                    lineCurve.Color = Color.Gray;
                }
            }

            // generate a singular temporary target

            if (temporaryTarget)
            {
                // The temporary target reads this.testLogic, not the substituted logic, and
                // nothing is drawn if its test type maps to no chart.
                chart = this.GetChartForTestType(this.testLogic.TemporaryTarget.TestType);
                if (chart == null)
                {
                    return;
                }
                lineCurve = chart.NewCurve<LineCurve>();
                lineCurve.CoordinateSystem = this.GetCoordinateSystem(
                    REMUtility.GetTestGroup(this.testLogic.TemporaryTarget.TestType));
                chart.AddCurve(lineCurve);
                lineCurve.DataList = this.testLogic.TemporaryTarget.TargetDataList;
                if (this.IsHlModeActive())
                {
                    lineCurve.DataList = this.ConvertSplToHl(lineCurve.DataList);
                }

                this.lineCurves.Add(lineCurve);

                lineCurve.TextMarkerVisible = true;
                lineCurve.CurveTextMarker.Text =
                    this.testLogic.TemporaryTarget.TargetHandle();
                lineCurve.CurveTextMarker.MouseClicked += this.ShowTargetContextMenu;
                lineCurve.Color = Color.Gray;
                // Only this branch refreshes a chart within this method.
                chart.UpdateUi();
            }
        }

        /// <summary>
        /// Update UI whether to show in dB SPL or dB gain
        /// </summary>
        private void ShowUnitsAccordingToRadioButton()
        {
            // labelRadioButton switches the left Y unit text between dB SPL and dB gain, and
            // modeRadioButton does the same for the primary chart. Both coordinate systems must
            // already exist, so ConfigureChartAxes has to run first.
            if (this.labelRadioButton.Checked)
            {
                this.leftCoordinateSystem.YAxis.SetUnits(REMCommon.Properties.Resource.textDBSPL, 1);
            }
            else
            {
                this.leftCoordinateSystem.YAxis.SetUnits(REMCommon.Properties.Resource.textDB_Gain, 1);
            }
            if (this.modeRadioButton.Checked)
            {
                this.primaryCoordinates.YAxis.SetUnits(REMCommon.Properties.Resource.textDBSPL, 1);
            }
            else
            {
                this.primaryCoordinates.YAxis.SetUnits(REMCommon.Properties.Resource.textDB_Gain, 1);
            }
            // Both charts are redrawn so the new unit texts appear at once.
            this.leftChart.UpdateUi();
            this.primaryChart.UpdateUi();
        }
        #endregion

    }
}
