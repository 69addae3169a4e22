/*
 * Builds and refreshes the chart-side views of a test in the content area. A view class is picked
 * per test type, and its curve is bound to a coordinate system chosen by measurement group. The
 * code then decides whether that curve is drawn as response or as gain. Axis limits and aspect
 * ratio follow the session's combined-screen flag and the test group. The UCL curve, information
 * panel, frequency slider and input level are refreshed from the current test logic, and SPL
 * values are converted to HL through the current session when HL mode is active.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.UI;
using REMCommon;
using ZALNERO.REM.MainLogic;
using REMCommon.Properties;
using RecdTestUi;
using App.Measurement;
using TableLayoutPanel = ZenveNo.UI.TableLayoutPanel;
using Panel = ZenveNo.UI.Panel;
using Label = ZenveNo.UI.Label;
using RadioButton = ZenveNo.UI.RadioButton;
using ToolTip = ZenveNo.UI.ToolTip;

namespace ZALNERO.REM.TestUI
{
    public partial class ContentArea : UserControl, IContentClient, ICurveUpdates
    {
        /// <summary>
        /// Creates a curve on targetChart, wraps it in the view class for the test type, and
        /// decides gain versus response display; HL conversion is applied last, after the chart has
        /// been refreshed.
        /// </summary>
        TestUI CreateTestUi(ZALNERO.REM.TestData.TestData testData, Chart targetChart)
        {
            // Starts as gain, so REM_UCL and None, which never set it, always take the gain branch
            // below.
            bool showAsResponse = false;

            LineCurve curve = targetChart.NewCurve<LineCurve>();
            curve.CoordinateSystem = SelectCoordinateSystem(testData.TestGroup());

            TestUI testUi = null;

            switch (testData.Settings.TestType)
            {
                case REMTestType.REM_UCL:
                    testUi = new RecdCurveView(testData, curve);
                    targetChart.AddCurve(curve);

                    RecdCurveView recdView = (RecdCurveView)testUi;

                    // Clicks on the coupler curve's text marker are routed to the content area's
                    // marker handler.
                    recdView.GetCouplerCurve().CurveTextMarker.MouseClicked += OnMarkerMouseClicked;
                    break;
                case REMTestType.MHA1:
                    testUi = new GainTestView(testData, curve, extendedCoordinates, true, null);
                    // MHA1, Percentile, TRE1m, TREShaped, new-protocol TRE and the default case
                    // follow the HL radio button; old-protocol TRE and TRE90 are forced to
                    // response.
                    showAsResponse = hlRadioButton.Checked;
                    break;
                case REMTestType.TRE:
                    if (testData.Settings.OldProtocol)
                    {
                        testUi = new TestUICommon(testData, curve);
                        showAsResponse = true;
                    }
                    else
                    {
                        testUi = new TestUICommonResponse(testData, curve);
                        showAsResponse = hlRadioButton.Checked;
                    }
                    break;
                case REMTestType.TRE90:
                    testUi = new TestUIDirectionality(testData, curve);
                    showAsResponse = true;
                    break;
                case REMTestType.Percentile:
                    testUi = new ExtendedTests.PercentileCurveView(testData, curve, curveManager);
                    showAsResponse = hlRadioButton.Checked;
                    break;
                case REMTestType.TRE1m:
                case REMTestType.TREShaped:
                    testUi = new TestUICommonResponse(testData, curve);
                    showAsResponse = hlRadioButton.Checked;
                    break;
                // None gets the common view and is always shown as gain.
                case REMTestType.None:
                    testUi = new TestUICommon(testData, curve);
                    break;
                default:
                    testUi = new TestUICommon(testData, curve);
                    showAsResponse = hlRadioButton.Checked;
                    break;
            }

            SubscribeCurveMarkers(curve);

            // The response branch adds the curve to targetChart and clears ShowCurveAsGain before
            // AddRemoveCurves(false); the gain branch sets the flag and passes true.
            if (showAsResponse)
            {
                targetChart.AddCurve(curve);
                testData.ShowCurveAsGain = false;
                testUi.AddRemoveCurves(false);
            }
            else
            {
                testData.ShowCurveAsGain = true;
                testUi.AddRemoveCurves(true);
            }

            targetChart.UpdateUi();

            // The reversed Y axis is read from the chart field, not from targetChart.
            if (IsHlModeActive())
                testUi.ShowAsHL(chart.GetReverseYAxis(), GetSplToHlConversion());

            return testUi;
        }

        /// <summary>
        /// A non-ME current group is returned as is; otherwise the first test logic with data for
        /// the current ear side and a non-ME group wins, falling back to the current (ME) group.
        /// </summary>
        MeasurementGroup GetCombinedTestGroup()
        {
            if (testLogic.TestGroup() != MeasurementGroup.ME)
                return testLogic.TestGroup();

            foreach (TestLogic logicTest in testLogics)
            {
                if (logicTest.TestDataSet.HasData(mainLogic.CurrentEarSide) && logicTest.TestGroup() != MeasurementGroup.ME)
                    return logicTest.TestGroup();
            }

            return testLogic.TestGroup();
        }

        /// <summary>
        /// Outcomes: combined screen with an ME logic gives an X maximum of 139 if another logic
        /// with data is non-ME, else 100; combined screen with a non-ME logic gives 139; no
        /// combined screen gives 100.
        /// </summary>
        void UpdateAxisLimits(TestLogic logic)
        {
            if (logic == null)
                return;

            MeasurementGroup measurementGroup = logic.TestGroup();

            if (mainLogic.SessionLogic.CombinedScreen && logic.TestGroup() == MeasurementGroup.ME)
            {
                measurementGroup = GetCombinedTestGroup();

                if (measurementGroup != MeasurementGroup.ME)
                    extendedCoordinates.XAxis.Max = 139;
                else
                    extendedCoordinates.XAxis.Max = 100;

                UpdateBackgroundCurve();
            }
            else if (mainLogic.SessionLogic.CombinedScreen)
            {
                extendedCoordinates.XAxis.Max = 139;
                UpdateBackgroundCurve();
            }
            else
            {
                extendedCoordinates.XAxis.Max = 100;
                UpdateBackgroundCurve();
            }

            // Both systems are unlocked first so that exactly one ends up locked: extended at
            // 5000:5000 for ME, frequency at 100:5000 otherwise.
            frequencyCoordinateSystem.UnlockAxesAspectRatio();
            extendedCoordinates.UnlockAxesAspectRatio();

            if (measurementGroup == MeasurementGroup.ME)
                extendedCoordinates.LockAxesAspectRatio(5000, 5000);
            else
                frequencyCoordinateSystem.LockAxesAspectRatio(100, 5000);
        }

        /// <summary>
        /// Only ME uses the extended system; every other group maps to the frequency system.
        /// </summary>
        CoordinateSystem SelectCoordinateSystem(MeasurementGroup group)
        {
            return group == MeasurementGroup.ME ? extendedCoordinates : frequencyCoordinateSystem;
        }

        /// <summary>
        /// The curve comment is passed only when the current test belongs to the current ear side;
        /// otherwise an empty string is used.
        /// </summary>
        void UpdateInformations(List<string> labels, List<string> values)
        {
            string str = "";

            if (testLogic != null && testLogic.TestDataSet.CurrentTest != null && testLogic.TestDataSet.CurrentTest.EarSide == mainLogic.CurrentEarSide)
                str = testLogic.TestDataSet.CurrentTest.CurveComment;

            testInformations.AddLabels(labels, values, str);
            testInformations.Update();
        }

        /// <summary>
        /// Does nothing unless UCL is enabled, allowed and has data; the curve is created once and
        /// later only gets a new data list, re-converted from the raw UCLData each time HL mode is
        /// active.
        /// </summary>
        void UpdateUclCurve()
        {
            if (mainLogic.SessionLogic.UCLCurveEnabled && testLogic.UCLCurveAllowed && testLogic.UCLData != null)
            {
                if (uclCurve == null)
                {
                    uclCurve = chart.NewCurve<LineCurve>();
                    uclCurve.CoordinateSystem = SelectCoordinateSystem(mainLogic.SessionLogic.CurrentTestLogic.TestGroup());
                    uclCurve.DataList = testLogic.UCLData;

                    if (IsHlModeActive())
                        uclCurve.DataList = ConvertSplToHl(uclCurve.DataList);

                    uclCurve.Color = Color.Red;
                    chart.AddCurve(uclCurve);
                }
                else
                {
                    uclCurve.DataList = testLogic.UCLData;

                    if (IsHlModeActive())
                        uclCurve.DataList = ConvertSplToHl(uclCurve.DataList);
                }
            }
        }

        /// <summary>
        /// Fills 261 values from -60 to 200 in steps of 1: index 0 holds -60, and after 260
        /// increments level reaches 200 at index 260, which ends the loop.
        /// </summary>
        static double[] CreateLevelValues()
        {
            double[] values = new double[261];

            double level = -60;
            values[0] = level;

            int index = 1;

            while (level < 200)
            {
                level++;
                values[index] = level;
                index++;
            }

            return values;
        }

        void UpdateFrequencyControls()
        {
            // Applies only to MHA1 tests; the slider and label are shown only for the SRT,
            // SRTMastering and SRTMasteringSpeech stimulus types.
            if (testLogic == null || testLogic.TestType != REMTestType.MHA1) return;

            frequencySlider.Enabled = true;

            if (testLogic.TestSetup.StimulusType != StimulusType.SRTMastering &&
                testLogic.TestSetup.StimulusType != StimulusType.SRT &&
                testLogic.TestSetup.StimulusType != StimulusType.SRTMasteringSpeech)
            {
                frequencySlider.Visible = frequencyLabel.Visible = false;
            }
            else
            {
                frequencySlider.Visible = frequencyLabel.Visible = true;
            }
        }

        /// <summary>
        /// The slider is set to the list index for the frequency, and the label text is read back
        /// from that index rather than from the argument.
        /// </summary>
        void SetFrequency(int frequency)
        {
            if (testLogic.TestSetup.TestType == REMTestType.MHA1)
            {
                OctaveFrequencyList octaveFrequencyList = new OctaveFrequencyList();
                frequencySlider.Value = octaveFrequencyList.GetIndexForFrequency(frequency);
                frequencyLabel.Text = octaveFrequencyList.GetFrequency(frequencySlider.Value) + Resource.textHz;
            }
        }

        /// <summary>
        /// The cast needs the argument to be a List&lt;XYPoint&gt; at runtime; any other IList
        /// implementation throws InvalidCastException.
        /// </summary>
        List<XYPoint> ConvertSplToHl(IList<XYPoint> list)
        {
            return mainLogic.SessionManager.CurrentSession.ConvertSPLtoHL((List<XYPoint>)list);
        }

        void UpdateInputLevel()
        {
            // With FM mode in use and set to On or Off, the level comes from the FM mode; in every
            // other case it comes from the session's current test logic.
            if (testLogic.UseFMMode && (testLogic.FMMode == REMCommon.FMMode.On || testLogic.FMMode == REMCommon.FMMode.Off))
                chart.InputlevelValue = testLogic.FMMode.InputLevel();
            else
                chart.InputlevelValue = mainLogic.SessionLogic.CurrentTestLogic.CurrentInputLevelToMeasure();

            // Target curves are rebuilt after the input level changes.
            BuildAllTargetCurves();
        }

        /// <summary>
        /// Disposes the designer's components container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region UI code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentArea));
            layoutPanel = new TableLayoutPanel();
            chartPanel = new Panel();
            controlPanel = new Panel();
            gainRadioButton = new RadioButton();
            hlRadioButton = new RadioButton();
            frequencyLabel = new Label();
            frequencySlider = new Slider();
            toolTip = new ToolTip();
            chart = new REMChart();
            layoutPanel.SuspendLayout();
            chartPanel.SuspendLayout();
            controlPanel.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(layoutPanel, "tableLayoutPanel1");
            layoutPanel.Controls.Add(chartPanel, 0, 0);
            layoutPanel.Controls.Add(controlPanel, 0, 1);
            layoutPanel.Name = "tableLayoutPanel1";
            chartPanel.BackColor = Color.White;
            chartPanel.Controls.Add(chart);
            resources.ApplyResources(chartPanel, "panel2");
            chartPanel.DropShadow = true;
            chartPanel.Name = "panel2";
            chartPanel.RoundCorners = Corners.All;
            controlPanel.BackColor = Color.White;
            controlPanel.Controls.Add(gainRadioButton);
            controlPanel.Controls.Add(hlRadioButton);
            controlPanel.Controls.Add(frequencyLabel);
            controlPanel.Controls.Add(frequencySlider);
            resources.ApplyResources(controlPanel, "panel3");
            controlPanel.DropShadow = true;
            controlPanel.Name = "panel3";
            controlPanel.RoundCorners = Corners.All;
            resources.ApplyResources(gainRadioButton, "radioButtonShowVQ_UnitsHL");
            gainRadioButton.ForeColor = Color.Black;
            gainRadioButton.Name = "radioButtonShowVQ_UnitsHL";
            gainRadioButton.PaintType = RadioButton.PaintTypes.Excel2007;
            gainRadioButton.UseVisualStyleBackColor = true;
            gainRadioButton.CheckedChanged += OnGainViewChecked;
            resources.ApplyResources(hlRadioButton, "radioButtonShowVQ_UnitsGain");
            hlRadioButton.Checked = true;
            hlRadioButton.ForeColor = Color.Black;
            hlRadioButton.Name = "radioButtonShowVQ_UnitsGain";
            hlRadioButton.PaintType = RadioButton.PaintTypes.Excel2007;
            hlRadioButton.TabStop = true;
            hlRadioButton.UseVisualStyleBackColor = true;
            hlRadioButton.CheckedChanged += OnResponseViewChecked;
            resources.ApplyResources(frequencyLabel, "label20");
            frequencyLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            frequencyLabel.BorderWidth = 1F;
            frequencyLabel.ForeColor = Color.Black;
            frequencyLabel.Name = "label20";
            frequencyLabel.PaintType = Label.PaintTypes.Excel2007;
            frequencyLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            resources.ApplyResources(frequencySlider, "hZFmixJmw4xLxRDJao");
            frequencySlider.BackColor = Color.Transparent;
            frequencySlider.ForeColor = Color.White;
            frequencySlider.Maximum = 176;
            frequencySlider.Minimum = 16;
            frequencySlider.Name = "hZFmixJmw4xLxRDJao";
            frequencySlider.PaintType = Slider.PaintTypes.Excel2007;
            frequencySlider.TabStop = true;
            frequencySlider.Value = 16;
            frequencySlider.Scroll += OnFrequencyScroll;
            toolTip.BackColor = Color.Transparent;
            toolTip.OwnerDraw = true;
            chart.BackColor = Color.Transparent;
            chart.CurvesInFront = false;
            chart.CustomMargin = new Padding(-1);
            chart.Earside = EarSide.Left;
            chart.FMMode = FMMode.Off;
            chart.FMModeEnabled = false;
            chart.ForceGdiDrawing = false;
            chart.InputlevelValue = 70;
            resources.ApplyResources(chart, "yP7mhphEipUuiwYege");
            chart.LockMarkerToMouse = null;
            chart.Name = "yP7mhphEipUuiwYege";
            chart.ScrollBarInputLevelEnabled = true;
            chart.ScrollBarInputLevelVisible = true;
            chart.ShowCoordinateSystems = true;
            chart.ShowGridLines = true;
            chart.ShowZeroDbLine = false;
            chart.TitleText = "";
            chart.TitleTextColor = Color.Black;
            chart.TitleTextFont = new Font("Tahoma", 14F);
            chart.UpDownButtonVisible = true;
            chart.MouseClick += OnChartMouseClick;
            chart.MouseDown += OnSmoothingModifierPressed;
            chart.MouseEnter += OnChartMouseEnter;
            chart.MouseLeave += OnChartMouseLeave;
            chart.MouseMove += OnChartMouseMove;
            chart.MouseUp += OnSmoothingModifierReleased;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(layoutPanel);
            DoubleBuffered = true;
            Name = "ContentArea";
            resources.ApplyResources(this, "$this");
            layoutPanel.ResumeLayout(false);
            chartPanel.ResumeLayout(false);
            controlPanel.ResumeLayout(false);
            controlPanel.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Explicit IContentClient members forward to the control's own Hide, Show and Focus.
        /// </summary>
        void IContentClient.Hide()
        {
            Hide();
        }

        void IContentClient.Show()
        {
            Show();
        }

        bool IContentClient.Focus()
        {
            return Focus();
        }
        #endregion
    }
}
