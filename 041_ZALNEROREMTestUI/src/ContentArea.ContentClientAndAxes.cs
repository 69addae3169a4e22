/*
 * Runs the test view's chart and information panel: it steps the current test's smoothing, moves
 * the control between enabled, disabled, compact and full layouts, passes client details to the
 * test information panel, and builds the chart's coordinate systems. ConfigureGraphAxes creates
 * three coordinate systems on its first call and reuses them on later calls. The extended system
 * shares the frequency system's Y axis object and the axis system shares the extended system's X
 * axis, so axis changes made through one are seen through the other. Curve refreshes go through
 * currentTestUI or the testUIs list, and the information panel is then refilled from
 * GetCurveInformation. A floating curveInfoDialog, while one exists, is shown and hidden together
 * with the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenveNo.MelleFen;
using ZenveNo.UI;


namespace ZALNERO.REM.TestUI
{
    public partial class ContentArea : UserControl, IContentClient, ICurveUpdates
    {
        public void ChangeSmoothing(bool increase)
        {
            // Nothing to step without a loaded test; both the field and its current test must be
            // non-null.
            if (testLogic == null || testLogic.TestDataSet.CurrentTest == null)
            {
                return;
            }
            if (testRunningState == REMCommon.TestRunningState.Running) // No update while measuring...
            {
                // The index is kept within 0 to 10: a request past either end is ignored. While
                // running, the index still moves, but the method returns before the curve redraw
                // and the information refresh below.
                if (increase && testLogic.TestDataSet.CurrentTest.SmoothingIndex < 10)
                {
                    testLogic.TestDataSet.CurrentTest.SmoothingIndex++;
                }
                else if ((!increase) && (testLogic.TestDataSet.CurrentTest.SmoothingIndex > 0))
                {
                    testLogic.TestDataSet.CurrentTest.SmoothingIndex--;
                }
                return;
            }
            
            if (increase && (testLogic.TestDataSet.CurrentTest.SmoothingIndex < 10))
            {
                testLogic.TestDataSet.CurrentTest.SmoothingIndex++;
            }
            else if ((!increase) && (testLogic.TestDataSet.CurrentTest.SmoothingIndex > 0))
            {
                testLogic.TestDataSet.CurrentTest.SmoothingIndex--;
            }
            

            // Redraws only the current test's curve with the new smoothing, then rebuilds both
            // information lists from that test's data and pushes them to the panel.
            if (currentTestUI != null)
            {
                currentTestUI.UpdateCurve();
                List<string> comm1111 = new List<string>();
                List<string> comm2222 = new List<string>();

                currentTestUI.TestData.GetCurveInformation(comm1111, comm2222);
                UpdateInformations(comm1111, comm2222);
            }
        }
        public void Enable()
        {
            // Repeated calls are no-ops, so the panel is never added twice to the layout.
            if (Enabled)
            {
                return;
            }
            Enabled = true;

            // Workarounds begin ***************************************************************************
            layoutPanel.Controls.Add(testInformations, 1, 0);
            // Disable removes the information panel from column 1, row 0, so it is put back here
            // first. The floating dialog is only reshown while isActivated is set.
            if ((curveInfoDialog != null) && (!curveInfoDialog.Visible) && isActivated)
            {
                curveInfoDialog.Show(Parent);
            }
            // The panel reports curve changes back to this control only when no floating dialog is
            // on screen.
            if ((curveInfoDialog == null) || (!curveInfoDialog.Visible))
            {
                testInformations.CurveUpdatesInterface = this;
            }
            // Workarounds end *****************************************************************************

            List<string> comm1111 = new List<string>();
            List<string> comm2222 = new List<string>();

            // Fills the lists from the current test's curve if one exists, otherwise from the test
            // logic itself; with no test logic at all the panel gets empty lists.
            if ((testLogic != null) && (testLogic.TestDataSet.CurrentTest != null))
            {
                testLogic.TestDataSet.CurrentTest.GetCurveInformation(comm1111,
                                                        comm2222);
            }
            else if (testLogic != null)
            {
                testLogic.GetTestInformation(comm1111, comm2222);
            }
            UpdateInformations(comm1111, comm2222);

            Show();


            // Reloads from the session's current test logic, which may differ from the testLogic
            // field used above.
            OnCurrentTestChanged(mainLogic.SessionLogic.CurrentTestLogic);
        }
        public void Disable()
        {
            // Mirrors Enable: hides the control, takes the information panel out of the layout and
            // hides the floating dialog, which Enable later reshows.
            if (!Enabled)
            {
                return;
            }
            Enabled = false;
            Hide();

            // Workarounds begin ***************************************************************************
            layoutPanel.Controls.Remove(testInformations);
            if (curveInfoDialog != null)
            {
                curveInfoDialog.Hide();
            }
            // Workarounds end *****************************************************************************
        }
        public void ResetGraph()
        {
            // Axes are rebuilt first so that the reload of the test draws onto the new scales.
            ConfigureGraphAxes();

            OnCurrentTestChanged(testLogic);
        }
        public void DockedCurveInfo(bool dock)
        {
            // Only docking has an effect. Setting the dialog reference to null means Enable and
            // ModuleVisible no longer reshow it, and Enable hands the panel's
            // CurveUpdatesInterface to this control.
            if (!dock)
            {
                return;
            }
            if (curveInfoDialog == null)
            {
                return;
            }
            curveInfoDialog.Hide();
            curveInfoDialog = null;
        }
        public bool OffsetYaxis(bool increase)
        {
            if (smoothingModifierHeld)
            {
                return false;
            }
            // Returns whether the Y range was stepped; no step is taken once smoothingModifierHeld is set.
            chart.StepYAxisRange(increase);
            return true;
        }
        public void SetClientAge(ZenveNo.FittingPrescription.Age age)
        {
            testInformations.SetClientAge(age);
        }
        public void UpdateClientTypeFromAge()
        {
            testInformations.UpdateClientTypeFromAge();
        }
        public void SetClientType(ZenveNo.FittingPrescription.ClientType clienttype)
        {
            testInformations.SetClientType(clienttype);
        }
        public void SetClientGender(ZenveNo.FittingPrescription.Gender gender)
        {
            testInformations.SetClientGender(gender);
        }
        public void SetUserLevel(ZenveNo.FittingPrescription.HearingAidExperience hearingAidExperience)
        {
            testInformations.SetUserLevel(hearingAidExperience);
        }
        public void SetInputLevel(bool increase)
        {
            // Uses the session's current test logic rather than the testLogic field, and refreshes
            // the displayed input level after the temporary change.
            mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(increase);
            UpdateInputLevel();
        }
        public void ProtocolChanged()
        {
            var testSetup = mainLogic.SessionLogic.CurrentTestLogic.TestSetup;
            UpdateInputLevel();

            // Only input/output setups carry a stimulus frequency; other setup types just get the
            // input level refresh.
            var setupInputOutput = testSetup as ZALNERO.REM.SettingsData.TestSetupInputOutput;
            if (setupInputOutput != null)
            {
                SetFrequency((setupInputOutput).StimulusFrequencey);
            }
        }
        public void ChangeViewMode(bool value)
        {
            // The flag is stored before the design-mode and enabled checks, so it is remembered
            // even when the layout is left untouched.
            isCompactView = value;

            if (DesignMode)
            {
                return;
            }

            if (!Enabled)
            {
                return;
            }

            // Layout is suspended so the span, dock and visibility changes are applied in one pass
            // at ResumeLayout.
            layoutPanel.SuspendLayout();
            if (value)
            {
                testInformations.Visible = false;
                layoutPanel.SetColumnSpan(chartPanel, 2);
            }
            else
            {
                layoutPanel.SetColumnSpan(chartPanel, 1);
                testInformations.Dock = DockStyle.Fill;
                // The panel may have been removed by Disable, so it is added back at column 1, row
                // 0 before being shown.
                if (!layoutPanel.Controls.Contains(testInformations))
                    layoutPanel.Controls.Add(testInformations, 1, 0);
                testInformations.Visible = true;
                testInformations.RefreshView(true);
            }
            chart.UpdateUi();

            layoutPanel.ResumeLayout();
        }
        public bool ModuleVisible
        {
            // Write-only. True reshows the floating dialog only while this control is visible and
            // then shows the test data; false just hides the dialog.
            set
            {
                if (value)
                {
                    if (curveInfoDialog != null && (!curveInfoDialog.Visible) && Visible)
                    {
                        curveInfoDialog.Show(Parent);
                    }
                    ShowTestData();
                    return;
                }

                if (curveInfoDialog != null && (curveInfoDialog.Visible))
                {
                    curveInfoDialog.Hide();
                }
            }
        }
        public void ChangeFrequency(Keys key)
        {

        }
        public void UpdateCurves()
        {
        }
        public void UpdateCurve(ZALNERO.REM.TestData.TestData testdata)
        {
            // The casts to object make this a reference comparison, ignoring any equality operator
            // on TestData. If the same data is already displayed, only its curve is redrawn and
            // highlighted; otherwise it becomes the current test and every test UI redraws.
            if (currentTestUI != null && (object)currentTestUI.TestData == (object)testdata)
            {
                currentTestUI.UpdateCurve();
                HighlightTest(currentTestUI);
                return;
            }
            SetCurrentTestData(testdata);
            foreach (var testUi in testUIs)
            {
                testUi.UpdateCurve();
            }

        }
        public void SetCurrentTestData(ZALNERO.REM.TestData.TestData testcurve)
        {
            // With no test logic there is no data set to hold the selection, so neither the
            // current test nor the highlight changes.
            if (testLogic == null)
            {
                return;
            }
            testLogic.TestDataSet.CurrentTest = testcurve;
            HighlightTestData(testcurve);
        }
        public event UpdateCurveListDelegate OnUpdateCurveList
        {
            add
            {
                // Lock-free add: reads the delegate, builds the combined one, and stores it only
                // if curveListChanged still holds what was read; if another thread changed it in
                // between, the loop retries with the newer value.
                UpdateCurveListDelegate onUpdateCurveList;
                UpdateCurveListDelegate onUpdateCurveList2 = curveListChanged;
                do
                {
                    onUpdateCurveList = onUpdateCurveList2;
                    UpdateCurveListDelegate value2 = (UpdateCurveListDelegate)Delegate.Combine(onUpdateCurveList, value);
                    onUpdateCurveList2 =
                        System.Threading.Interlocked.CompareExchange(ref curveListChanged, value2, onUpdateCurveList);
                }
                while (onUpdateCurveList2 != onUpdateCurveList);
            }
            remove
            {
                // Same compare-exchange loop as add, but using Delegate.Remove; removing a handler
                // that was never added leaves the list unchanged.
                UpdateCurveListDelegate updateCurveListDelegate;
                UpdateCurveListDelegate updateCurveListDelegate2 = curveListChanged;
                do
                {
                    updateCurveListDelegate = updateCurveListDelegate2;
                    UpdateCurveListDelegate value2 = (UpdateCurveListDelegate)Delegate.Remove(updateCurveListDelegate, value);
                    updateCurveListDelegate2 =
                        System.Threading.Interlocked.CompareExchange(ref curveListChanged, value2, updateCurveListDelegate);
                }
                while (updateCurveListDelegate2 != updateCurveListDelegate);
            }
        }
        private bool IsHlModeActive()
        {
            // All four must hold: the HL option is selected, a test logic exists, it is a bone
            // conduction test, and the chart's Y axis is reversed.
            return hlRadioButton.Checked && testLogic != null &&
                   testLogic.TestType ==
                   REMCommon.REMTestType.BoneConduction &&
                   chart.GetReverseYAxis();
        }
        private double[] GetSplToHlConversion()
        {
            return mainLogic.SessionManager.CurrentSession.ConversionSPLtoHL;
        }
        private void SetChartIntensity(REMCommon.REMTestType type,
                                  int max, int min)
        {
            // Chooses whether the new limits are stored as gain or response limits on the selected
            // session. The OAE test types always use response limits and ABGE always uses gain
            // limits; ABG, bone conduction, SOAEG and any other type follow the gain option
            // button.
            switch (type)
            {
                case REMCommon.REMTestType.DPOAE:
                case REMCommon.REMTestType.SPdTEOAE:
                case REMCommon.REMTestType.TEOAE:
                    mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity = max;
                    mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity = min;
                    break;
                case REMCommon.REMTestType.ABG:
                case REMCommon.REMTestType.BoneConduction:
                case REMCommon.REMTestType.SOAEG:
                    if (gainRadioButton.Checked)
                    {
                        mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity = max;
                        mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity = min;
                    }
                    else
                    {
                        mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity = max;
                        mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity = min;
                    }
                    break;
                case REMCommon.REMTestType.ABGE:
                    mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity = max;
                    mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity = min;
                    break;
                default:
                    if (gainRadioButton.Checked)
                    {
                        mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity = max;
                        mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity = min;
                    }
                    else
                    {
                        mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity = max;
                        mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity = min;
                    }
                    break;
            }
        }
        private void UpdateYAxis()
        {
            // The Y axis is shared with frequencyCoordinateSystem, so changes here also affect the
            // frequency plot.
            var origMin = extendedCoordinates.YAxis.Min;
            var origMax = extendedCoordinates.YAxis.Max;
            var yAxis = extendedCoordinates.YAxis;
            if (chart.GetReverseYAxis())
            {
                // A reversed axis puts the larger value in Min so values are drawn descending.
                // Example: limits of -10 and 120 become Min 120 and Max -10, and the labels are
                // still built from -10 to 120.
                yAxis.Min = Math.Max(origMin, origMax);
                yAxis.Max = Math.Min(origMin, origMax);
                yAxis.AddMultipleLabels(1, REMCommon.YaxisDefines.GetRange(yAxis.Max, yAxis.Min));
            }
            else 
            {
                yAxis.Min = Math.Min(origMin, origMax);
                yAxis.Max = Math.Max(origMin, origMax);
                yAxis.AddMultipleLabels(1, REMCommon.YaxisDefines.GetRange(yAxis.Min, yAxis.Max));
            } 

            // Once the scale is set, the background and curves are redrawn, and each test UI is
            // told whether to display in HL using the session's SPL to HL conversion.
            UpdateBackgroundCurve();
            UpdateCurves2();
            foreach (var testui in testUIs)
            {
                testui.ShowAsHL(chart.GetReverseYAxis(), GetSplToHlConversion());
            }


            var yAx1 = frequencyCoordinateSystem.YAxis;
            // yAx1 is the same axis object as yAxis above; dB HL units and the zero dB line are
            // used only when the axis is reversed, a conversion exists and HL mode is active.
            if (chart.GetReverseYAxis() &&
                mainLogic.SessionManager.CurrentSession.SPLtoHLExists && IsHlModeActive())
            {
                yAx1.SetUnits(REMCommon.Properties.Resource.textDBHL, 1.0);
                chart.ShowZeroDbLine = true;
            }
            else
            {
                yAx1.SetUnits(REMCommon.Properties.Resource.textDBSPL, 1.0);
                chart.ShowZeroDbLine = false;
            }
            // Target curves are rebuilt after the units and range change, and the chart is
            // refreshed last so it shows all of them at once.
            BuildAllTargetCurves();
            chart.UpdateUi();
        }
        private void ConfigureGraphAxes()
        {
            
            // Grid settings come from general settings, so this method must be rerun after
            // ShowAdvancedGridlines changes for the grid to match.
            chart.SetSecondaryGridEnabled(mainLogic.GeneralSettings.ShowAdvancedGridlines);
            chart.SetSecondaryGridStep(55);
            chart.SetPrimaryGridStep(11);


            // TF1 Coordinates
            if (frequencyCoordinateSystem == null)
            {
                frequencyCoordinateSystem = chart.NewCoordinateSystem();
            }
            else
            {
                // On later calls the existing systems are reused, so their old grid lines and
                // labels are cleared first. This relies on extendedCoordinates and
                // axisCoordinateSystem having been created by the first call as well.
                frequencyCoordinateSystem.YAxis.ClearGridLines();
                frequencyCoordinateSystem.XAxis.ClearGridLines();
                extendedCoordinates.XAxis.ClearLabels();
                axisCoordinateSystem.XAxis.ClearLabels();
            }
            frequencyCoordinateSystem.LockAxesAspectRatio(100, 5000);
            frequencyCoordinateSystem.XAxis.UnitTextPosition = UnitTextPlacement.Edge;
            frequencyCoordinateSystem.YAxis.UnitTextPosition = UnitTextPlacement.Edge;

            // Setup X coordinates and X-axis math
            Axis xAxis = frequencyCoordinateSystem.XAxis;
            // Frequency axis runs logarithmically from 100 Hz to 12 kHz; custom labels keep the
            // value in Hz but show the text in kHz, so 1600 is labelled "1.6".
            xAxis.Min = 100;
            xAxis.Max = 12000;
            xAxis.SetUnits(REMCommon.Properties.Resource.textkHz, 1.0);
            xAxis.Logarithmic = true;
            xAxis.LabelFormat = "#.##";
            xAxis.OrderIndex = -1;
            xAxis.ClearGridLines();
            xAxis.ClearLabels();

            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {

                // Advanced mode labels a different set of frequencies, draws heavier lines at the
                // listed values and adds an automatic grid.
                xAxis.AddCustomLabel(200.0, "0.2");
                xAxis.AddCustomLabel(500.0, "0.5");
                xAxis.AddCustomLabel(1000.0, "1");
                xAxis.AddCustomLabel(1600.0, "1.6");
                xAxis.AddCustomLabel(2500.0, "2.5");
                xAxis.AddCustomLabel(4000.0, "4");
                xAxis.AddCustomLabel(8000.0, "8");
                xAxis.AddCustomLabel(10000.0, "10");



                double[] gridvals = { 100, 1000, 1600, 2500, 10000 };
                xAxis.AddGridLines(2f, (LineStyle)(-1), gridvals);

                xAxis.SetAutoGrid(10, (LineStyle)(-1));
            }
            else
            {
                xAxis.AddCustomLabel(125.0, "0.125");
                xAxis.AddCustomLabel(250.0, "0.25");
                xAxis.AddCustomLabel(500.0, "0.5");
                xAxis.AddCustomLabel(1000.0, "1");
                xAxis.AddCustomLabel(2000.0, "2");
                xAxis.AddCustomLabel(4000.0, "4");
                xAxis.AddCustomLabel(8000.0, "8");
                xAxis.AddCustomLabel(10000.0, "10");

                double[] xvals = { 1, 125, 250, 500, 1000, 2000, 4000, 8000, 10000 };
                xAxis.AddGridLines((LineStyle)(-1), xvals);
            }

            Axis yAxis = frequencyCoordinateSystem.YAxis;
            yAxis.LabelFormat = "0.0";
            // Same HL test as in UpdateYAxis, so the initial units match what UpdateYAxis would
            // set later.
            if (chart.GetReverseYAxis() &&
                mainLogic.SessionManager.CurrentSession.SPLtoHLExists && IsHlModeActive())
            {
                yAxis.SetUnits(REMCommon.Properties.Resource.textDBHL, 1.0);
            }
            else
            {
                yAxis.SetUnits(REMCommon.Properties.Resource.textDBSPL, 1.0);
            }

            // The default range depends on the measurement group: Response unless a test logic
            // exists, its own group if it does, and Gain whenever its setup is viewed as gain.
            // This local test logic shadows the field, but IsHlModeActive above still reads the
            // field.
            var group = REMCommon.MeasurementGroup.Response;
            var testLogic = (mainLogic.SessionLogic.CurrentTestLogic);

            if (testLogic != null)
            {
                group = testLogic.TestGroup();
                if (testLogic.TestSetup.ViewAsGain)
                    group = REMCommon.MeasurementGroup.Gain;
            } 
            yAxis.Min    = REMCommon.YaxisDefines.DefaultMinValue(group);
            yAxis.Max    = REMCommon.YaxisDefines.DefaultMaxValue(group);
            yAxis.Logarithmic = false;
            yAxis.ClearGridLines();
            yAxis.ClearLabels();
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {

                yAxis.SetAutoGrid(11, (LineStyle)(-1), 2);
  
                yAxis.SetAutoGrid(55, (LineStyle)(-1), 1);

            }
            else
            {
  
                yAxis.SetAutoGrid(11, (LineStyle)(-1), 1);
   
            }

            // Labels are rebuilt for the range between the new Min and Max after the grid is set.
            yAxis.ClearLabels();
            yAxis.AddMultipleLabels(1, REMCommon.YaxisDefines.GetRange(yAxis.Min,yAxis.Max));

            // TF0 Coordinates
            if (extendedCoordinates == null)
            {
                // Created only once; later calls keep this system and just reconfigure its axes.
                extendedCoordinates = chart.NewCoordinateSystem();
            }


            extendedCoordinates.LockAxesAspectRatio(5000,5000);
            extendedCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.Edge;
            extendedCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.Edge;

            // Setup X coordinates and X-axis math
            xAxis = extendedCoordinates.XAxis;
            xAxis.ClearGridLines();
            xAxis.ClearLabels();

            // Input-level axis runs linearly from 35 to 100 dB SPL with labels every 10 dB from
            // 40.
            xAxis.Min = 35;
            xAxis.Max = 100;
            xAxis.SetUnits(REMCommon.Properties.Resource.textDB_SPL_In, 1.0);
            xAxis.Logarithmic = false;
            xAxis.LabelFormat = "0";
            xAxis.OrderIndex = -1;
            xAxis.ClearLabels();
            xAxis.AddCustomLabel(40.0, "40");
            xAxis.AddCustomLabel(50.0, "50");
            xAxis.AddCustomLabel(60.0, "60");
            xAxis.AddCustomLabel(70.0, "70");
            xAxis.AddCustomLabel(80.0, "80");
            xAxis.AddCustomLabel(90.0, "90");
            xAxis.AddCustomLabel(100.0, "100");


            // Advanced mode draws heavier lines every 10 dB and lighter lines every 2 dB between
            // them, passed in two lists; otherwise only the 10 dB lines are drawn.
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                xAxis.AddGridLines(2f, (LineStyle)(-1), new double[]
                {
                    40.0,
                    50.0,
                    60.0,
                    70.0,
                    80.0,
                    90.0,
                    100.0
                });
                xAxis.AddGridLines(1f, (LineStyle)(-1), new double[]
                {
                    36.0,
                    38.0,
                    42.0,
                    44.0,
                    46.0,
                    48.0,
                    52.0,
                    54.0,
                    56.0,
                    58.0,
                    62.0,
                    64.0,
                    66.0,
                    68.0
                });
                xAxis.AddGridLines(1f, (LineStyle)(-1), new double[]
                {
                    72.0,
                    74.0,
                    76.0,
                    78.0,
                    82.0,
                    84.0,
                    86.0,
                    88.0,
                    92.0,
                    94.0,
                    96.0,
                    98.0
                });
            }
            else
            {
                xAxis.AddGridLines((LineStyle)(-1), new double[]
                {
                    40,
                    50,
                    60,
                    70,
                    80,
                    90,
                    100
                });
            }

            // Assigns the same Y axis object rather than a copy, so both systems share one
            // vertical scale and UpdateYAxis can work through either of them.
            extendedCoordinates.YAxis = frequencyCoordinateSystem.YAxis;

            // X Axis of TF0
            if (axisCoordinateSystem == null)
            {
                axisCoordinateSystem = chart.NewCoordinateSystem();
            }
            axisCoordinateSystem.YAxis.UnitTextPosition = UnitTextPlacement.Edge;
            // The axis system reuses the input-level X axis of the extended system, so both show
            // the same 35 to 100 dB scale.
            axisCoordinateSystem.XAxis = extendedCoordinates.XAxis;
        }
    }
}
