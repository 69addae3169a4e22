/*
 * Sets up the chart's coordinate systems, one per kind of test plot, and picks which Y axis shows
 * its unit text for the active test type. ConfigureAxes creates each coordinate system on first
 * use and reuses it on later calls, so it clears grid lines and labels before adding new ones.
 * Several systems take axes from each other. Most take the main system's logarithmic frequency X
 * axis, and some share Y axes: recovery and in/out use main's Y axis, level uses data's, and the
 * extra bass-response group uses phase's. Every coordinate system field that UpdateYAxisUnits
 * reads must be set, so ConfigureAxes has to run before it. UpdateUnitsForTestType maps a test
 * type to one of these groups and calls UpdateYAxisUnits. RefreshTestData rebuilds the per-test
 * UIs from the session's data.
 */
using System.Windows.Forms;
using ZenveNo.MelleFen;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.TestUI.Properties;
using Resource = ZALNERO.HIT.HITCommon.Properties.Resource;

namespace ZALNERO.HIT.TestUI
{
    public partial class ContentArea : UserControl, ICurveUpdates
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfigureAxes()
        {
            // The same ShowAdvancedGridlines flag decides the dual grid here and, further down,
            // whether each axis gets dense or sparse grid lines and which label set it uses.
            chart.SetDualGridEnabled(mainLogic.GeneralSettings.ShowAdvancedGridlines);

            Axis axisX;

            #region FR Axis
            // The null check keeps one coordinate system across repeated calls. That is why the
            // axis code below clears grid lines and labels first; without the clear, each
            // reconfiguration would add a second set on top of the first.
            if (mainCoordinates == null)
                mainCoordinates = chart.NewCoordinateSystem();
            mainCoordinates.LockAxesAspectRatio(1, 50);
            mainCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            mainCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            // Frequency X axis from 100 to 12000, logarithmic. The other frequency-based systems
            // below take this axis, so its range, labels and grid lines apply to all of them.
            axisX = mainCoordinates.XAxis;
            axisX.Min = 100;
            axisX.Max = 12000;
            axisX.SetUnits(Resource.textKiloHz, 1);
            axisX.Logarithmic = true;
            axisX.LabelFormat = Resources.Labels_15_0;
            axisX.OrderIndex = -1;

            axisX.ClearGridLines();
            axisX.ClearLabels();
            // The advanced set labels fewer points (200 up to 10000) and draws heavy lines at 100,
            // 1000, 1600, 2500 and 10000 plus an automatic grid. The simple set labels
            // octave-style points from 125 up to 10000 and draws one line at each labelled point.
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisX.AddCustomLabel(200,  Resources._200__25_63_125_400);
                axisX.AddCustomLabel(500,  Resources._500__63_125_400);
                axisX.AddCustomLabel(1000, Resources._1k__125_400);
                axisX.AddCustomLabel(1600, Resources._1_6k__400);
                axisX.AddCustomLabel(2500, Resources._2_5k__400);
                axisX.AddCustomLabel(4000, Resources._4k__400);
                axisX.AddCustomLabel(8000, Resources._8k__400);
                axisX.AddCustomLabel(10000, Resources._10k__400);
                axisX.AddGridLines(2f, LineStyle.Any, 100, 1000, 1600, 2500, 10000);
                axisX.SetAutoGrid(10, LineStyle.Any);
            }
            else
            {
                axisX.AddCustomLabel(125,   Resources._125__63);
                axisX.AddCustomLabel(250,   Resources._250__63_125);
                axisX.AddCustomLabel(500,   Resources._500__125_250);
                axisX.AddCustomLabel(1000,  Resources._1k__250_500);
                axisX.AddCustomLabel(2000,  Resources._2k__500_1000);
                axisX.AddCustomLabel(4000,  Resources._4k__1000_2000);
                axisX.AddCustomLabel(8000,  Resources._8k__2000_4000);
                axisX.AddCustomLabel(10000, Resources._10k__4000_8000);
                axisX.AddGridLines(LineStyle.Any, 1, 125, 250, 500, 1000, 2000, 4000, 8000, 10000);
            }

            Axis axisY = mainCoordinates.YAxis;
            axisY.LabelFormat = Resources.Labels_25_34;
            axisY.SetUnits(dbSplLabel, 1);
            axisY.Min = YaxisDefines.DefaultMinValue(HITTestTypes.freqRespAmp);
            axisY.Max = YaxisDefines.DefaultMaxValue(HITTestTypes.freqRespAmp);
            axisY.Logarithmic = false;
            axisY.ClearGridLines();
            axisY.ClearLabels();
            // Advanced mode adds a second, finer automatic grid (55 against 11) on top of the
            // coarse one; the third argument differs between the two (2 for the coarse grid, 1 for
            // the fine one). Simple mode keeps only the 11 grid with 1. The same pattern repeats
            // for each value axis below.
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 2);
                axisY.SetAutoGrid(55, LineStyle.Any, 1);
            }
            else
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 1);
            }
            axisY.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.freqRespAmp, axisY.Min, axisY.Max));
            #endregion

            #region Distortion (SPL) Axis
            if (dataCoordinates == null)
                dataCoordinates = chart.NewCoordinateSystem();
            dataCoordinates.LockAxesAspectRatio(1, 50);
            // Takes the main frequency X axis, so the next line sets unit text on that axis, not
            // on a separate one.
            dataCoordinates.XAxis = mainCoordinates.XAxis;
            dataCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            dataCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            // The distortion Y axis uses the gain label, and its range and labels come from
            // YaxisDefines for HITTestTypes.distortion.
            axisY = dataCoordinates.YAxis;
            axisY.LabelFormat = Resources.Labels_35_95;
            axisY.SetUnits(dbGainLabel, 1);
            axisY.Min = YaxisDefines.DefaultMinValue(HITTestTypes.distortion);
            axisY.Max = YaxisDefines.DefaultMaxValue(HITTestTypes.distortion);
            axisY.Logarithmic = false;
            axisY.ClearGridLines();
            axisY.ClearLabels();
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 2);
                axisY.SetAutoGrid(55, LineStyle.Any, 1);
            }
            else
                axisY.SetAutoGrid(11, LineStyle.Any, 1);
            axisY.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.distortion, axisY.Min, axisY.Max));
            #endregion

            #region THD Axis
            if (thdCoordinates == null)
                thdCoordinates = chart.NewCoordinateSystem();
            // THD and IMD lock the aspect ratio with 5 instead of the 50 used by most other
            // systems.
            thdCoordinates.LockAxesAspectRatio(1, 5);
            thdCoordinates.XAxis = mainCoordinates.XAxis;
            thdCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            thdCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            // Percent-THD axis: range and labels follow the same pattern as the distortion axis,
            // keyed by HITTestTypes.distortionTHD.
            axisY = thdCoordinates.YAxis;
            axisY.LabelFormat = Resources.Labels_45_49;
            axisY.SetUnits(Resource.textPercentTHD, 1);
            axisY.Min = YaxisDefines.DefaultMinValue(HITTestTypes.distortionTHD);
            axisY.Max = YaxisDefines.DefaultMaxValue(HITTestTypes.distortionTHD);
            axisY.Logarithmic = false;
            axisY.ClearGridLines();
            axisY.ClearLabels();
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 2);
                axisY.SetAutoGrid(55, LineStyle.Any, 1);
            }
            else
                axisY.SetAutoGrid(11, LineStyle.Any, 1);
            axisY.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.distortionTHD, axisY.Min, axisY.Max));
            #endregion

            #region IMD Axis
            if (additionalCoordinates == null)
                additionalCoordinates = chart.NewCoordinateSystem();
            additionalCoordinates.LockAxesAspectRatio(1, 5);
            additionalCoordinates.XAxis = mainCoordinates.XAxis;
            additionalCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            additionalCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            axisY = additionalCoordinates.YAxis;
            axisY.ClearGridLines();
            axisY.ClearLabels();
            axisY.LabelFormat = Resources.Labels_44_89;
            axisY.SetUnits(Resource.textPercentIMD, 1);
            axisY.Min = YaxisDefines.DefaultMinValue(HITTestTypes.distortionIMD);
            axisY.Max = YaxisDefines.DefaultMaxValue(HITTestTypes.distortionIMD);
            axisY.Logarithmic = false;
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 2);
                axisY.SetAutoGrid(55, LineStyle.Any, 1);
            }
            else
                axisY.SetAutoGrid(11, LineStyle.Any, 1);
            axisY.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.distortionIMD, axisY.Min, axisY.Max));
            #endregion

            #region Bass Response Axis
            if (phaseCoordinates == null)
                phaseCoordinates = chart.NewCoordinateSystem();
            phaseCoordinates.LockAxesAspectRatio(1, 50);
            phaseCoordinates.XAxis = mainCoordinates.XAxis;
            phaseCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            phaseCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            // The bass-response Y axis has a fixed range of -20 to 90 and does not use
            // YaxisDefines. Its custom labels run -20, -10, 0, 10, 20, so 90 carries only the
            // empty label.
            axisY = phaseCoordinates.YAxis;
            axisY.ClearGridLines();
            axisY.ClearLabels();
            axisY.Min = -20;
            axisY.Max = 90;
            axisY.LabelFormat = Resources.Labels_65_73;
            axisY.SetUnits(dbSplLabel, 1);
            axisY.Logarithmic = false;
            axisY.AddCustomLabel(-20, Resources._20__30_mm);
            axisY.AddCustomLabel(-10, Resources._10__10_mm);
            axisY.AddCustomLabel( 0,  Resources.__0__SAPL_10V);
            axisY.AddCustomLabel(10,  Resources._10__20_mm);
            axisY.AddCustomLabel(20,  Resources._20__30_mm);
            axisY.AddCustomLabel(90, string.Empty); //DummyAxis label

            // The axis is drawn at zero and becomes the chart's locked axis. The bass-response
            // group below takes this same Y axis.
            axisY.AxisPlacement = Placement.LeftAxisAtZero;
            chart.LockedAxis = axisY;
            #endregion

            #region Bass Response group
            if (extraType512Coordinates == null)
                extraType512Coordinates = chart.NewCoordinateSystem();
            extraType512Coordinates.LockAxesAspectRatio(1, 50);
            extraType512Coordinates.XAxis = dataCoordinates.XAxis;
            extraType512Coordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            extraType512Coordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;
            extraType512Coordinates.YAxis = phaseCoordinates.YAxis;
            #endregion

            #region Polarity Axis
            if (recoveryCoordinates == null)
                recoveryCoordinates = chart.NewCoordinateSystem();
            recoveryCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            mainCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            // Polarity uses its own time X axis in milliseconds instead of the frequency axis. The
            // range -1 to 310 sits 1 below the first label (0) and 10 above the last (300).
            axisX = recoveryCoordinates.XAxis;
            axisX.ClearGridLines();
            axisX.ClearLabels();
            axisX.Min = -1;
            axisX.Max = 310;
            axisX.SetUnits(Resource.textMilliSecond, 1);
            axisX.Logarithmic = false;
            axisX.LabelFormat = Resources.PolarityLabels;
            axisX.OrderIndex = -1;
            // Labels are literal strings every 50 from 0 to 300, with a sign on each positive
            // value. Grid lines fall on the same seven points, drawn heavy in advanced mode, plus
            // an automatic grid over 0 to 300.
            axisX.AddCustomLabel(0, " 0");
            axisX.AddCustomLabel(50, "+50");
            axisX.AddCustomLabel(100, "+100");
            axisX.AddCustomLabel(150, "+150");
            axisX.AddCustomLabel(200, "+200");
            axisX.AddCustomLabel(250, "+250");
            axisX.AddCustomLabel(300, "+300");
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisX.AddGridLines(2f, LineStyle.Any, 0, 50, 100, 150, 200, 250, 300);
                axisX.SetAutoGrid(0, 300, 10, LineStyle.Any);
            }
            else
                axisX.AddGridLines(LineStyle.Any, 0, 50, 100, 150, 200, 250, 300);


            // Polarity plots reuse the main level Y axis. This is why UpdateYAxisUnits puts the
            // unit text on main's Y axis for this group.
            recoveryCoordinates.YAxis = mainCoordinates.YAxis;
            #endregion

            #region Imp Axis
            if (currentCoordinates == null)
                currentCoordinates = chart.NewCoordinateSystem();
            currentCoordinates.LockAxesAspectRatio(1, 50);
            currentCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            currentCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;
            currentCoordinates.XAxis = mainCoordinates.XAxis;

            // Current axis in milliamperes, with range and labels taken from YaxisDefines for
            // HITTestTypes.impedance.
            axisY = currentCoordinates.YAxis;
            axisY.LabelFormat = Resources.Labels_112_120;
            axisY.SetUnits(Resource.textMilliAmpere, 1);
            axisY.Min = YaxisDefines.DefaultMinValue(HITTestTypes.impedance);
            axisY.Max = YaxisDefines.DefaultMaxValue(HITTestTypes.impedance);
            axisY.Logarithmic = false;
            axisY.ClearGridLines();
            axisY.ClearLabels();
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 2);
                axisY.SetAutoGrid(55, LineStyle.Any, 1);
            }
            else
                axisY.SetAutoGrid(11, LineStyle.Any, 1);

            axisY.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.impedance, axisY.Min, axisY.Max));
            #endregion

            #region DOA Distortion group
            if (levelCoordinates == null)
                levelCoordinates = chart.NewCoordinateSystem();
            levelCoordinates.LockAxesAspectRatio(1, 50);
            // Takes both axes from dataCoordinates, so this group draws on the distortion gain
            // axis and needs no axis configuration of its own.
            levelCoordinates.XAxis = dataCoordinates.XAxis;
            levelCoordinates.YAxis = dataCoordinates.YAxis;
            levelCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            levelCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;
            #endregion

            #region DistSPL TC Value Axis
            if (inOutCoordinates == null)
                inOutCoordinates = chart.NewCoordinateSystem();
            // The only system locked with 1000, 1000. Its Y axis is main's level axis, and its X
            // axis is configured below.
            inOutCoordinates.LockAxesAspectRatio(1000, 1000);
            inOutCoordinates.YAxis = mainCoordinates.YAxis;
            inOutCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            inOutCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            // Input-level X axis from 35 to 100, labelled every 10 from 40 to 100 with resource
            // strings.
            axisX = inOutCoordinates.XAxis;
            axisX.ClearGridLines();
            axisX.ClearLabels();
            axisX.Min = 35;
            axisX.Max = 100;
            axisX.SetUnits(Resource.textIn, 1);
            axisX.Logarithmic = false;
            axisX.LabelFormat = Resources.Labels_133_141;
            axisX.OrderIndex = -1;
            axisX.AddCustomLabel( 40, Resources._40__3____35);
            axisX.AddCustomLabel( 50, Resources._50__3____4);
            axisX.AddCustomLabel( 60, Resources._60__3____48);
            axisX.AddCustomLabel( 70, Resources._70__3____56);
            axisX.AddCustomLabel( 80, Resources._80__3____64);
            axisX.AddCustomLabel( 90, Resources._90__3____72);
            axisX.AddCustomLabel(100, Resources._100__3____8);
            // Advanced mode draws heavy lines at each multiple of 10 and light lines at every even
            // value in between. For example, between 40 and 50 it adds 42, 44, 46 and 48, and the
            // first line also adds 36 and 38 below 40.
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisX.AddGridLines(2f, LineStyle.Any, 40, 50, 60, 70, 80, 90, 100);
                axisX.AddGridLines(1f, LineStyle.Any, 36, 38, 42, 44, 46, 48, 52, 54, 56, 58, 62, 64, 66, 68);
                axisX.AddGridLines(1f, LineStyle.Any, 72, 74, 76, 78, 82, 84, 86, 88, 92, 94, 96, 98);
            }
            else
                axisX.AddGridLines(LineStyle.Any, 40, 50, 60, 70, 80, 90, 100);
            #endregion

            #region DistSPL TC Delay Axis
            if (auxiliaryCoordinates == null)
                auxiliaryCoordinates = chart.NewCoordinateSystem();
            auxiliaryCoordinates.LockAxesAspectRatio(1, 50);
            // Takes the in/out input-level X axis, so this delay plot lines up with the in/out
            // plot on the same 35 to 100 scale.
            auxiliaryCoordinates.XAxis = inOutCoordinates.XAxis;
            auxiliaryCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            auxiliaryCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;

            // Uses the distortion range and labels from YaxisDefines, but with its own label
            // format. It is placed at zero like the bass-response axis.
            axisY = auxiliaryCoordinates.YAxis;
            axisY.ClearGridLines();
            axisY.ClearLabels();
            axisY.LabelFormat = Resources.Labels_98_105;
            axisY.SetUnits(dbGainLabel, 1);
            axisY.Min = YaxisDefines.DefaultMinValue(HITTestTypes.distortion);
            axisY.Max = YaxisDefines.DefaultMaxValue(HITTestTypes.distortion);
            axisY.Logarithmic = false;
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 2);
                axisY.SetAutoGrid(55, LineStyle.Any, 1);
            }
            else
                axisY.SetAutoGrid(11, LineStyle.Any, 1);
            axisY.AddMultipleLabels(1, YaxisDefines.GetRange(HITTestTypes.distortion, axisY.Min, axisY.Max));
            axisY.AxisPlacement = Placement.LeftAxisAtZero;
            #endregion

            #region DistSPL Phase Axis
            // Unlike the other systems, this one is created on every call, with no null check, and
            // gets a fresh X axis that is then replaced with main's.
            delayCoordinates = chart.NewCoordinateSystem();
            delayCoordinates.LockAxesAspectRatio(1, 10);
            delayCoordinates.XAxis.UnitTextPosition = UnitTextPlacement.None;
            delayCoordinates.YAxis.UnitTextPosition = UnitTextPlacement.None;
            delayCoordinates.XAxis = mainCoordinates.XAxis;

            axisY = delayCoordinates.YAxis;
            axisY.LabelFormat = Resources.Labels_99_102a;
            axisY.SetUnits(Resource.textMilliSecond, 1);
            axisY.Min = YaxisDefines.DefaultMinValue(HITTestTypes.distortionSSPLphase);
            axisY.Max = YaxisDefines.DefaultMaxValue(HITTestTypes.distortionSSPLphase);
            axisY.Logarithmic = false;
            axisY.ClearGridLines();
            if (mainLogic.GeneralSettings.ShowAdvancedGridlines)
            {
                axisY.SetAutoGrid(11, LineStyle.Any, 2);
                axisY.SetAutoGrid(55, LineStyle.Any, 1);
            }
            else
                axisY.SetAutoGrid(11, LineStyle.Any, 1);
            // Labels come from AddLabels over Min to Max with 11 as the count argument, not from
            // YaxisDefines.GetRange as on the other value axes.
            axisY.AddLabels(axisY.Min, axisY.Max, 11);
            #endregion
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshTestData()
        {
            // Existing test UIs are detached, and then one UI is created per item returned by
            // GetTestDataToShow and added to testUis.
            DetachTestUIs();
            foreach (TestData.TestData data in mainLogic.SessionLogic.GetTestDataToShow())
                testUis.Add(CreateTestUI(data));

            // Highlighting needs testLogic for the current test, so it is skipped while testLogic
            // is null; the UIs are still rebuilt.
            if (testLogic != null)
                HighlightTestData(testLogic.TestDataSet.CurrentTest);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateYAxisUnits(CoordinateSystem newGroup)
        {

            // Blanks the unit text on every listed Y axis first, so that only the axis chosen
            // below shows a unit. Otherwise a label set for an earlier test type would stay
            // visible. Because some systems share Y axes, several of these calls can reach the
            // same axis.
            mainCoordinates.YAxis.SetUnits(string.Empty, 1);
            dataCoordinates.YAxis.SetUnits(string.Empty, 1);
            thdCoordinates.YAxis.SetUnits(string.Empty, 1);
            additionalCoordinates.YAxis.SetUnits(string.Empty, 1);
            inOutCoordinates.YAxis.SetUnits(string.Empty, 1);
            currentCoordinates.YAxis.SetUnits(string.Empty, 1);
            recoveryCoordinates.YAxis.SetUnits(string.Empty, 1);
            levelCoordinates.YAxis.SetUnits(string.Empty, 1);
            phaseCoordinates.YAxis.SetUnits(string.Empty, 1);
            extraType512Coordinates.YAxis.SetUnits(string.Empty, 1);
            delayCoordinates.YAxis.SetUnits(string.Empty, 1);

            // Recovery (polarity) uses main's Y axis, so its unit label is written there.
            if (newGroup == recoveryCoordinates)
                mainCoordinates.YAxis.SetUnits(dbSplLabel, 1);

            // Main, level and phase groups all label main's Y axis with the SPL unit. For example,
            // for bassResponse the group is phaseCoordinates, so only main's Y axis shows
            // dbSplLabel and every other listed axis stays blank.
            if (newGroup == mainCoordinates || newGroup == levelCoordinates || newGroup == phaseCoordinates)
                mainCoordinates.YAxis.SetUnits(dbSplLabel, 1);

            // The extra bass-response group falls in with the data group here and shows the gain
            // unit on dataCoordinates' Y axis.
            if (newGroup == dataCoordinates || newGroup == extraType512Coordinates)
                dataCoordinates.YAxis.SetUnits(dbGainLabel, 1);

            if (newGroup == thdCoordinates)
                thdCoordinates.YAxis.SetUnits(Resource.textPercentTHD, 1);

            if (newGroup == additionalCoordinates)
                additionalCoordinates.YAxis.SetUnits(Resource.textPercentIMD, 1);

            if (newGroup == inOutCoordinates)
            {
                // The in/out unit is built by joining dbSplLabel, a resource separator and the
                // output text.
                inOutCoordinates.YAxis.SetUnits(dbSplLabel + Resources.__3____ + Resource.textOut, 1);
            }
            if (newGroup == currentCoordinates)
                currentCoordinates.YAxis.SetUnits(Resource.textMilliAmpere, 1);

            if (newGroup == delayCoordinates)
                delayCoordinates.YAxis.SetUnits(Resource.textMilliSecond, 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateUnitsForTestType(HITTestTypes test)
        {
            // Maps each test type to the coordinate group whose Y axis should show units.
            // distortion and distortionTC both map to dataCoordinates, and freqRespAmp and any
            // type not listed fall back to mainCoordinates.
            switch (test)
            {
                case HITTestTypes.relativeDelay:
                    UpdateYAxisUnits(recoveryCoordinates);
                    break;
                case HITTestTypes.impedance:
                    UpdateYAxisUnits(currentCoordinates);
                    break;
                case HITTestTypes.bassResponse:
                    UpdateYAxisUnits(phaseCoordinates);
                    break;
                case HITTestTypes.distortionDOA:
                    UpdateYAxisUnits(levelCoordinates);
                    break;
                case HITTestTypes.distortion:
                    UpdateYAxisUnits(dataCoordinates);
                    break;
                case HITTestTypes.distortionTHD:
                    UpdateYAxisUnits(thdCoordinates);
                    break;
                case HITTestTypes.distortionSSPL:
                    UpdateYAxisUnits(inOutCoordinates);
                    break;
                case HITTestTypes.distortionIMD:
                    UpdateYAxisUnits(additionalCoordinates);
                    break;
                case HITTestTypes.distortionTC:
                    UpdateYAxisUnits(dataCoordinates);
                    break;
                case HITTestTypes.freqRespAmp:
                    UpdateYAxisUnits(mainCoordinates);
                    break;
                case HITTestTypes.distortionSSPLphase:
                    UpdateYAxisUnits(delayCoordinates);
                    break;
                default:
                    UpdateYAxisUnits(mainCoordinates);
                    break;
            }
        }
    }
}
