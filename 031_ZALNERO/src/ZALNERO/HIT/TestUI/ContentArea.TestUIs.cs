 /*
  * Manages how test results appear on the chart: which test logic drives the view, which logic
  * events are hooked, which per-test UI objects draw the curves, which curve is highlighted, and
  * the shaded background behind them. SetTestLogic is the entry point. It unhooks the previous
  * logic and any combined-screen logics, detaches the old test UIs, applies the new setup, hooks
  * the new logic, fills the information panel and then calls SubscribeCombinedTestLogics.
  * CreateTestUI and DetachTestUIs are a matched pair that add and remove the same four curve-label
  * handlers. Shared state includes testLogic, testLogics, testUis, curveView, hasCombinedResponse,
  * filledCurve and responseCurve.
  */
 using System.Collections.Generic;
 using System.Drawing;
 using System.Windows.Forms;
 using ZenveNo.GeneralSuiteAndModuleInterface;
 using ZenveNo.MelleFen;
 using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;

 namespace ZALNERO.HIT.TestUI
 {
    /// <summary>
    /// Displays tests, handles selections and menus
    /// </summary>
    public partial class ContentArea:UserControl, ICurveUpdates
 {
 #region Data with methods

 /// <summary>
 /// Stretches the filled curve over the whole visible axis range, with DataList as the lower edge
 /// at yMin and DataList2 as the upper edge at yMax. For example, with x from 125 to 8000 and y
 /// from -10 to 130, the lists become (125,-10),(8000,-10) and (125,130),(8000,130). It must be
 /// rerun whenever the axis limits change, or the shading no longer fills the plot.
 /// </summary>
 void UpdateFillCurvePoints()
{
    if (filledCurve == null)
        return;

    double yMax = 0.0;
    double yMin = 0.0;
    yMax = filledCurve.CoordinateSystem.YAxis.Max;
    yMin = filledCurve.CoordinateSystem.YAxis.Min;
    double xMin = filledCurve.CoordinateSystem.XAxis.Min;
    double xMax = filledCurve.CoordinateSystem.XAxis.Max;
    // On the first call the lists are empty, so two points are appended to each list. Later calls
    // overwrite indices 0 and 1 in place, so each list keeps exactly two points.
    if (filledCurve.DataList == null || filledCurve.DataList.Count == 0)
    {
        filledCurve.DataList.Add(new XYPoint(xMin, yMin));
        filledCurve.DataList.Add(new XYPoint(xMax, yMin));
        filledCurve.DataList2.Add(new XYPoint(xMin, yMax));
        filledCurve.DataList2.Add(new XYPoint(xMax, yMax));
    }
    else
    {
        filledCurve.DataList[0] = new XYPoint(xMin, yMin);
        filledCurve.DataList[1] = new XYPoint(xMax, yMin);
        filledCurve.DataList2[0] = new XYPoint(xMin, yMax);
        filledCurve.DataList2[1] = new XYPoint(xMax, yMax);
    }

    // The cursor is refreshed from the last mouse-over point after the axis limits have been read
    // again.
    if (cursorVisible)
        UpdateCursorPosition(mouseOverPoint);
}

 /// <summary>
 /// Replaces the background curves for test type e. Both old curves are removed first so repeated
 /// calls do not stack copies on the chart. A new filled curve is then built in e's coordinate
 /// system and given its corner points. The layout is switched between one and two chart rows, and
 /// Directionality also gets an invisible response curve.
 /// </summary>
 void RebuildFillCurves(HITTestTypes e)
{
    if (filledCurve != null)
        chart.RemoveCurve(filledCurve);
    if (responseCurve != null)
        chart.RemoveCurve(responseCurve);

    filledCurve = chart.NewCurve<FilledCurve>();
    filledCurve.CoordinateSystem = GetCoordinateSystem(e);

    UpdateFillCurvePoints();

    filledCurve.Color2 = Color.Transparent;
    // Right ear gives red, any other side gives blue, and Both then overrides that with white.
    Color sideColor = mainLogic.CurrentEarSide == EarSide.Right ? Color.Red : Color.Blue;
    if (mainLogic.CurrentEarSide == EarSide.Both)
        sideColor = Color.White;

    // An alpha of 30 out of 255 keeps the shading faint so the test curves stay readable over it.
    filledCurve.Color = Color.FromArgb(30, sideColor);

    chart.AddCurve(-5.0, filledCurve);

    // Only Input/Output shows the lower panel, so the chart gives up its second row to it. Every
    // other type hides the panel and lets the chart span both rows.
    if (e == HITTestTypes.InputOutput)
    {
        layoutPanel.SetRowSpan(chartPanel, 1);
        lowerPanel.Visible = true;
    }
    else
    {
        lowerPanel.Visible = false;
        layoutPanel.SetRowSpan(chartPanel, 2);
    }

    if (e == HITTestTypes.Directionality)
    {
        // Both fill colors are transparent, so this curve draws nothing visible. It takes its
        // points from the filled curve and uses the main or data coordinates depending on
        // ShowAsResponseCurve, which is the same switch CreateTestUI uses for Directionality.
        responseCurve = chart.NewCurve<FilledCurve>();
        responseCurve.DataList = filledCurve.DataList;
        responseCurve.Color = Color.Transparent;
        responseCurve.Color2 = Color.Transparent;
        if (((TestSetupCommon)testLogic.TestSetup).ShowAsResponseCurve)
            responseCurve.CoordinateSystem = mainCoordinates;
        else
            responseCurve.CoordinateSystem = dataCoordinates;
        // Passes -5.01, just below the -5.0 given to the filled curve.
        chart.AddCurve(-5.01, responseCurve);
    }
}

 /// <summary>
 /// Reverses the wiring from CreateTestUI. Each test UI removes its curve from the chart, and the
 /// four label handlers are detached from its main curve and from its non-null additional curves.
 /// Type checks use exact GetType equality, so a subclass of LineCurve or BarCurve is not matched.
 /// </summary>
 void DetachTestUIs()
 {
     foreach (TestUI testUi in testUis)
     {
         testUi.RemoveCurve();

         if (testUi.TestCurve.GetType() == typeof(LineCurve))
         {
             ((LineCurve)testUi.TestCurve).CurveTextMarker.MouseClicked -= ShowCurveContextMenu;
             ((LineCurve)testUi.TestCurve).CurveTextMarker.MouseEnter -= ShowCurveTooltip;
             ((LineCurve)testUi.TestCurve).CurveTextMarker.MouseLeave -= HideTooltipIfIdle;
             ((LineCurve)testUi.TestCurve).CurveTextMarker.MarkerMoved -= StoreLabelValue;
         }
         if (testUi.TestCurve.GetType() == typeof(BarCurve))
         {
             ((BarCurve)testUi.TestCurve).CurveTextMarker.MouseClicked -= ShowCurveContextMenu;
             ((BarCurve)testUi.TestCurve).CurveTextMarker.MouseEnter -= ShowCurveTooltip;
             ((BarCurve)testUi.TestCurve).CurveTextMarker.MouseLeave -= HideTooltipIfIdle;
             ((BarCurve)testUi.TestCurve).CurveTextMarker.MarkerMoved -= StoreLabelValue;
         }

         Curve[] additionalCurves = testUi.GetAdditionalCurves();
         foreach (Curve additionalCurve in additionalCurves)
         {
             if (additionalCurve != null&&additionalCurve.GetType() == typeof(BarCurve))
             {
                 ((BarCurve)additionalCurve).CurveTextMarker.MouseClicked -= ShowCurveContextMenu;
                 ((BarCurve)additionalCurve).CurveTextMarker.MouseEnter -= ShowCurveTooltip;
                 ((BarCurve)additionalCurve).CurveTextMarker.MouseLeave -= HideTooltipIfIdle;
                 ((BarCurve)additionalCurve).CurveTextMarker.MarkerMoved -= StoreLabelValue;
             }
             if (additionalCurve != null&&additionalCurve.GetType() == typeof(LineCurve))
             {
                 ((LineCurve)additionalCurve).CurveTextMarker.MouseClicked -= ShowCurveContextMenu;
                 ((LineCurve)additionalCurve).CurveTextMarker.MouseEnter -= ShowCurveTooltip;
                 ((LineCurve)additionalCurve).CurveTextMarker.MouseLeave -= HideTooltipIfIdle;
                 ((LineCurve)additionalCurve).CurveTextMarker.MarkerMoved -= StoreLabelValue;
             }
         }
     }

     // The list is cleared only after the loop, because clearing it while enumerating would
     // invalidate the foreach.
     testUis.Clear();
 }




 /// <summary>
 /// Clears the mark on every test UI, then either restores the "show all" state when e is null or
 /// marks the UI whose TestData equals e. Information for a match is read from the data set's
 /// current test rather than from e itself. Input in the information panel is editable only when
 /// the selected session is the actual session.
 /// </summary>
 void HighlightTestData(TestData.TestData e)
{
    foreach (TestUI otherUi in testUis) //remove marked property
    {
        otherUi.HighlightCurve = false;
        otherUi.TestCurve.CoordinateSystem.Marked = false;
        UpdateYAxisUnits(otherUi.TestCurve.CoordinateSystem);
    }

    if (e == null) //show all tests
    {
        foreach (TestUI testUi in testUis) //remove marked property
        {
            testUi.HighlightCurve = false;
            testUi.TestCurve.CoordinateSystem.Marked = false;
            UpdateYAxisUnits(testUi.TestCurve.CoordinateSystem);
        }
        // In the "show all" case, no curve is marked, so the axis units are refreshed for the
        // current test type's coordinate system and the selection is dropped.
        UpdateYAxisUnits(GetCoordinateSystem(testLogic.TestSetup.TestType));
        curveView = null;
    }
    else
    {
        foreach (TestUI testUi in testUis) //mark the coordinate system
        {
            if (testUi.TestData == e)
            {
                testUi.HighlightCurve = true;
                testUi.TestCurve.CoordinateSystem.Marked = true;
                UpdateYAxisUnits(testUi.TestCurve.CoordinateSystem);
                curveView = testUi;

                List<string> captions, values;
                captions = new List<string>();
                values = new List<string>();
                testLogic.TestDataSet.CurrentTest.GetCurveInformation(captions, values);
                ShowCurveInformation(captions, values);

                if (mainLogic.SessionLogic.SelectedSession.IsActualSession)
                {
                    testInformations.SetInputReadOnly(false);
                }
                else
                {
                    testInformations.SetInputReadOnly(true);
                }
            }
        }
    }
}

 /// <summary>
 /// Works like HighlightTestData but takes the UI directly and reads curve information from that
 /// UI's own TestData. curveView is assigned even when selectedUi is null, so passing null clears
 /// the selection after unmarking everything.
 /// </summary>
 void HighlightTestUI(TestUI selectedUi)
{
    foreach (TestUI testUi in testUis) //remove marked property
    {
        testUi.HighlightCurve = false;
        testUi.TestCurve.CoordinateSystem.Marked = false;
        UpdateYAxisUnits(testUi.TestCurve.CoordinateSystem);
    }

    if (selectedUi != null)
    {
        selectedUi.HighlightCurve = true;
        selectedUi.TestCurve.CoordinateSystem.Marked = true;
        UpdateYAxisUnits(selectedUi.TestCurve.CoordinateSystem);

        List<string> captions = new List<string>();
        List<string> values = new List<string>();
        selectedUi.TestData.GetCurveInformation(captions, values);
        ShowCurveInformation(captions, values);
        if (mainLogic.SessionLogic.SelectedSession.IsActualSession)
        {
            testInformations.SetInputReadOnly(false);
        }
        else
        {
            testInformations.SetInputReadOnly(true);
        }
    }
    curveView = selectedUi;
}

 /// <summary>
 /// Removes the three combined-view handlers from every logic in testLogics except the current one,
 /// whose larger handler set SetTestLogic removes separately. The list itself is left intact.
 /// </summary>
 void UnsubscribeOtherTestLogics()
 {
     foreach (TestLogic logic in testLogics)
     {
         if (logic != null && testLogic != logic)
         {
             logic.TestCreatedEvent -= AddTestCurve;
             logic.UpdateTestCurveEvent -= UpdateTestCurve;
             logic.TestDeletedEvent -= RemoveTestCurve;
         }
     }
 }


 /// <summary>
 /// Rebuilds testLogics for the combined screen. It first unhooks and clears the old set. Only when
 /// combinedScreen is true and the setup allows it is the list refilled with the logics that share
 /// the current setup's combined screen index; otherwise testLogics stays empty.
 /// </summary>
 void SubscribeCombinedTestLogics(bool combinedScreen)
 {
    if (testLogic == null)
        return;

    foreach (TestLogic logic in testLogics)
    {
        if (logic != testLogic)
        {
            logic.TestCreatedEvent -= AddTestCurve;
            logic.UpdateTestCurveEvent -= UpdateTestCurve;
            logic.TestDeletedEvent -= RemoveTestCurve;
        }
    }
    testLogics.Clear();

    if (combinedScreen && testLogic.TestSetup.AllowCombinedScreenMode)
    {
        testLogics = mainLogic.SessionLogic.GetTestLogicsForCombinedScreenIndex(testLogic.TestSetup.CombinedScreenIndex);
        foreach (TestLogic logic in testLogics)
        {
            // This only ever sets the flag to true; SetTestLogic resets it to false before it gets
            // here.
            if (logic.TestSetup.TestType == HITTestTypes.InputOutput &&
                logic.TestDataSet.HasData(mainLogic.CurrentEarSide))
                hasCombinedResponse = true;

            // The current logic is skipped if it appears in the list, because SetTestLogic has
            // already hooked it and a second subscription would make each handler fire twice.
            if (logic != testLogic)
            {
                logic.TestCreatedEvent += AddTestCurve;
                logic.UpdateTestCurveEvent += UpdateTestCurve;
                logic.TestDeletedEvent += RemoveTestCurve;
            }
        }
    }
}


 #endregion

 #region Methods

 /// <summary>
 /// Returns false for null or BatteryCurrent logic without changing anything. When the control is
 /// hidden it also returns false, but only after testLogic has been replaced and the old handlers
 /// removed, so the new logic is then stored with no handlers attached. The order matters: unhook
 /// the old logics, swap, clear the UIs, apply the setup, hook the new logic, and only then build
 /// the combined set.
 /// </summary>
 bool SetTestLogic(TestLogic logic)   //Returns true if successful, false otherwise
{
    if (logic == null)
        return false;

    if (logic.TestSetup.TestType == HITTestTypes.BatteryCurrent)
        return false;

    hasCombinedResponse = false;

    UnsubscribeOtherTestLogics(); //Turn off Event feedback

    if (testLogic != null) //unlink test logic
    {
        // These are the same eight events hooked further down, so switching logics keeps exactly
        // one subscription per event.
        testLogic.TestCreatedEvent -= AddTestCurve;
        testLogic.UpdateTestCurveEvent -= UpdateTestCurve;
        testLogic.FreezeCurveEvent -= FreezeTestCurve;
        testLogic.SingleFrequencyEvent -= UpdateSingleFrequencyCurves;

        testLogic.TestDeletedEvent -= RemoveTestCurve;
        testLogic.MeasurementEndedEvent -= OnMeasurementEnded;
        testLogic.TestsDeletedEvent -= RefreshAllTests;
        testLogic.ShowInstuctionEvent -= ShowInstructions;
    }
    testLogic = logic;

    if (!Visible)
        return false;

    if (testLogic.TestSetup.TestType == HITTestTypes.InputOutput)
    {
        // The slider position is the octave-list index of the stimulus frequency. The label then
        // shows the frequency at that index followed by text from the string table.
        voiceslider.Value = OctaveFrequencyList.GetIndexForFrequency(((TestSetupInputOutput)testLogic.TestSetup).StimulusFrequency);
        frequencyLabel.Text = OctaveFrequencyList.GetFrequency(voiceslider.Value).ToString() + FontResources.StringTable.GetText(386);
    }

    // The old curves must be detached before ApplyTestSetup so curves from the previous logic do
    // not stay on the chart.
    DetachTestUIs();

    if (testInformations != null)
        testInformations.Text = "";

    ApplyTestSetup(testLogic.TestSetup);

    UpdateTitle(testLogic.UsingCoupler);


    testLogic.TestCreatedEvent += AddTestCurve;
    testLogic.UpdateTestCurveEvent += UpdateTestCurve;
    testLogic.FreezeCurveEvent += FreezeTestCurve;
    testLogic.SingleFrequencyEvent += UpdateSingleFrequencyCurves;
    testLogic.TestDeletedEvent += RemoveTestCurve;
    testLogic.TestsDeletedEvent += RefreshAllTests;
    testLogic.MeasurementEndedEvent += OnMeasurementEnded;
    testLogic.ShowInstuctionEvent += ShowInstructions;

    List<string> captions, values;
    captions = new List<string>();
    values = new List<string>();

    // With no data for the current ear, the panel shows setup information for every print table
    // entry. Otherwise it shows the current test's curve information, falling back to the first
    // test recorded for that ear.
    if (testLogic != null && !testLogic.TestDataSet.HasData(mainLogic.CurrentEarSide))
    {
        testLogic.GetTestInformation(HITPrintTable.ALL, captions, values);
    }
    else
    {
        if (testLogic.TestDataSet.CurrentTest != null)
            testLogic.TestDataSet.CurrentTest.GetCurveInformation(captions, values);
        else
            testLogic.TestDataSet.GetTestDataByEarSide(mainLogic.CurrentEarSide)[0].GetCurveInformation(captions, values);
    }
    ShowCurveInformation(captions, values);

    // Input/Output marks itself as having a combined response whether or not it has data, before
    // the combined logics are checked.
    if (testLogic.TestSetup.TestType == HITTestTypes.InputOutput)
        hasCombinedResponse = true;

    SubscribeCombinedTestLogics(mainLogic.SessionLogic.CombinedScreen);

    return true;
}

 /// <summary>
 /// Picks the TestUI subclass for the data's test type, then hooks its label events. Most types use
 /// GetCoordinateSystem. Directionality picks a pair of coordinate systems from
 /// ShowAsResponseCurve, Single Frequency uses mainCoordinates with its label hidden, and Delay
 /// uses delayCoordinates. Input/Output also receives auxiliaryCoordinates, the response and gain
 /// group receives curveManager, and unlisted types fall back to TestUICommon.
 /// </summary>
 TestUI CreateTestUI(TestData.TestData e)
{
    TestUI testUi;
    switch (e.Settings.TestType)
    {
        case HITTestTypes.OSPL90:
        case HITTestTypes.FullOnGain:
        case HITTestTypes.SpeechResponse:
        case HITTestTypes.FeedbackResponse:
            testUi = new App.ResponseGain.ResponseGainCurveView(e, GetCoordinateSystem(e.Settings.TestType), chart, curveManager);
            break;
        case HITTestTypes.HarmonicDistortion:
        case HITTestTypes.TotalHarmonicDistortion:
            testUi = new LineCurves.LineCurveTestUi(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
        case HITTestTypes.Telecoil:
        case HITTestTypes.TelecoilSplits:
            testUi = new HarmonicDistortionCurves.HarmonicDistortionTestUI(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
        case HITTestTypes.IntermodulationDistortion:
            testUi = new IntermodulationTestUI.IntermodulationCurveView(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
        case HITTestTypes.InputOutput:
            testUi = new InputOutputCurves.InputOutputTestUI(e, GetCoordinateSystem(e.Settings.TestType), chart, auxiliaryCoordinates);
            break;
        case HITTestTypes.AttackRecovery:
            testUi = new TestUIAttackRecoveryTime(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
        case HITTestTypes.FrequencyResponse:
            testUi = new FrequencyCurves.FrequencyLinesTestUI(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
        case HITTestTypes.EquivalentInputNoise:
            testUi = new EquivalentInputNoiseCurves.EquivalentInputNoiseTestUi(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
        case HITTestTypes.ReferenceTestGain:
            testUi = new ReferenceGainTestUI.ReferenceGainCurveView(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
        case HITTestTypes.Directionality:
            if (((TestSetupCommon)e.Settings).ShowAsResponseCurve)
                testUi = new DirectionalityCurves.DirectionalityTestUi(e, phaseCoordinates, mainCoordinates, chart);
            else
                testUi = new DirectionalityCurves.DirectionalityTestUi(e, extraType512Coordinates, dataCoordinates, chart);
            break;
        case HITTestTypes.SingleFrequency:
            testUi = new TestUISingleFrequency(e, mainCoordinates, chart);
            ((TestUISingleFrequency)testUi).CurveTextMarkerVisible = false;
            break;
        case HITTestTypes.Delay:
            testUi = new SmoothedCurves.SmoothedTestUI(e, delayCoordinates, chart);
            break;
        default:
            testUi = new TestUICommon(e, GetCoordinateSystem(e.Settings.TestType), chart);
            break;
    }

    // Curve labels can be moved by the user for every type except Telecoil and Intermodulation
    // Distortion.
    if (e.Settings.TestType != HITTestTypes.Telecoil && e.Settings.TestType != HITTestTypes.IntermodulationDistortion)
    {
        testUi.MakeCurveLabelsMovable(CurveLabelsMovable);
    }

    // The exact-type checks here must match those in DetachTestUIs, or handlers added here would
    // never be removed.
    if (testUi.TestCurve.GetType() == typeof(LineCurve))
    {
        ((LineCurve)testUi.TestCurve).CurveTextMarker.MouseClicked += ShowCurveContextMenu;
        ((LineCurve)testUi.TestCurve).CurveTextMarker.MouseEnter += ShowCurveTooltip;
        ((LineCurve)testUi.TestCurve).CurveTextMarker.MouseLeave += HideTooltipIfIdle;
        ((LineCurve)testUi.TestCurve).CurveTextMarker.MarkerMoved += StoreLabelValue;
    }
    else if (testUi.TestCurve.GetType() == typeof(BarCurve))
    {
        ((BarCurve)testUi.TestCurve).CurveTextMarker.MouseClicked += ShowCurveContextMenu;
        ((BarCurve)testUi.TestCurve).CurveTextMarker.MouseEnter += ShowCurveTooltip;
        ((BarCurve)testUi.TestCurve).CurveTextMarker.MouseLeave += HideTooltipIfIdle;
        ((BarCurve)testUi.TestCurve).CurveTextMarker.MarkerMoved += StoreLabelValue;
    }

    // Attack/Recovery hooks its additional curves starting at index 1, so index 0 gets no label
    // handlers. Every element from index 1 on is cast to LineCurve.
    if (testUi.TestData.Settings.TestType == HITTestTypes.AttackRecovery)
    {
        Curve[] additionalCurves = new LineCurve[3];
        additionalCurves = testUi.GetAdditionalCurves();
        for (int index = 1; index < additionalCurves.Length; index++)
        {
            ((LineCurve)additionalCurves[index]).CurveTextMarker.MouseClicked += ShowCurveContextMenu;
            ((LineCurve)additionalCurves[index]).CurveTextMarker.MouseEnter += ShowCurveTooltip;
            ((LineCurve)additionalCurves[index]).CurveTextMarker.MouseLeave += HideTooltipIfIdle;
            ((LineCurve)additionalCurves[index]).CurveTextMarker.MarkerMoved += StoreLabelValue;
        }
    }

    return testUi;
}
 /// <summary>
 /// Returns the test type that actually decides the display. Any type other than Input/Output
 /// returns itself. Input/Output returns the first logic in testLogics that has data for the
 /// current ear and is not Input/Output. For example, with a combined Frequency Response that has
 /// data, the result is FrequencyResponse. When testLogics is empty because the combined screen is
 /// off, it falls back to InputOutput.
 /// </summary>
 HITTestTypes GetEffectiveTestType()
{
    if (testLogic.TestSetup.TestType != HITTestTypes.InputOutput)
        return testLogic.TestSetup.TestType;

    foreach (TestLogic logic in testLogics)
    {
        if (logic.TestDataSet.HasData(mainLogic.CurrentEarSide))
        {
            if (logic.TestSetup.TestType != HITTestTypes.InputOutput)
            {
                return logic.TestSetup.TestType;
            }
        }
    }
    return testLogic.TestSetup.TestType;
}
 #endregion


 }
 }
