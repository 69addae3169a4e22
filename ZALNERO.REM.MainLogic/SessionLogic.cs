using System.Collections.Generic;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The tests of the shown session: a test logic per test setup of its protocol, filled with
    /// the session's curves, the current one, the combined screen, the targets and the unit checks.
    /// </summary>
    public class SessionLogic
    {
        private readonly MainLogic mainLogic;

        private TestLogic currentTestLogic;

        private bool combinedScreen;

        private bool couplerEnabled;

        public SessionLogic(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
            TestLogics = new List<TestLogic>();
            DiagnosisLogic = new DiagnosisLogic(mainLogic);
            TargetLogic = new TargetLogic(mainLogic);
            TubeCalibration = new TubeCalibrationLogic(mainLogic, new TestSetupCommon(REMTestType.None));
            PropeMeasurement = new PropeMeasurementLogic(mainLogic, new TestSetupCommon(REMTestType.None));
            PropeMeasurement.TestRunningStateChangedEvent += OnPropeMeasurementRunningStateChanged;
        }

        public event CurrentTestLogicChangedDelegate CurrentTestLogicEvent;

        public event TestRunningStateChangedDelagate TestRunningStateEvent;

        public event MeasurementEndedDelagate MeasurementEndedEvent;

        public event CombinedScreenChangedDelagate CombinedScreenStateEvent;

        public event SelectedSessionChangedDelegate SelectedSessionChangedEvent;

        public event TargetChangedDelegate TargetChangedEvent;

        public List<TestLogic> TestLogics { get; private set; }

        public SessionData SelectedSession { get; private set; }

        public DiagnosisLogic DiagnosisLogic { get; private set; }

        public TargetLogic TargetLogic { get; private set; }

        /// <summary>
        /// The probe tube's calibration, outside the protocol's tests.
        /// </summary>
        public TubeCalibrationLogic TubeCalibration { get; private set; }

        /// <summary>
        /// The probe placement measurement, outside the protocol's tests.
        /// </summary>
        public PropeMeasurementLogic PropeMeasurement { get; private set; }

        public event PropeMeasurementStateChangedDelegate PropeMeasurementStateChangedEvent;

        public TestLogic CurrentTestLogic
        {
            get { return currentTestLogic; }
            set
            {
                currentTestLogic = value;
                CurrentTestLogicChangedDelegate handler = CurrentTestLogicEvent;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        public bool CombinedScreen
        {
            get { return combinedScreen; }
            set
            {
                combinedScreen = value;
                CombinedScreenChangedDelagate handler = CombinedScreenStateEvent;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        public bool ContinuousMeasurement
        {
            get { return currentTestLogic != null && currentTestLogic.TestSetup.Continuous; }
        }

        /// <summary>
        /// The test logic of the kind the test setup describes.
        /// </summary>
        public static TestLogic CreateTestLogic(MainLogic mainLogic, TestSetup setup)
        {
            switch (setup.TestType)
            {
                case REMTestType.REIG:
                    return new REIGLogic(mainLogic, setup);
                case REMTestType.RECD:
                    return new RECDLogic(mainLogic, setup);
                case REMTestType.SpeechMap:
                    return new SpeechMapLogic(mainLogic, setup);
                case REMTestType.VSP:
                    return new VisibleSpeechLogic(mainLogic, setup);
                case REMTestType.AC:
                    return new InputOutputLogic(mainLogic, setup);
                case REMTestType.ResponseGainInputOutput:
                    return new ResponseGainInputOutputLogic(mainLogic, (TestSetupResponseGainInputOutput)setup);
                case REMTestType.HFSPL:
                case REMTestType.LFSPL:
                case REMTestType.SFSPL:
                case REMTestType.SRT:
                case REMTestType.SSPL:
                case REMTestType.UCL:
                case REMTestType.BC:
                    return new REARLogic(mainLogic, setup);
                default:
                    return new TestLogic(mainLogic, setup);
            }
        }

        /// <summary>
        /// Shows the session: its test logics are built for its protocol and filled with its curves;
        /// the tests of one combined screen are shown together as the protocol says.
        /// </summary>
        public void SelectSession(SessionData session)
        {
            SelectedSession = session;
            TestLogics.Clear();
            for (int i = 0; i < session.Settings.Tests.Count; i++)
            {
                TestLogic logic = CreateTestLogic(mainLogic, session.Settings.Tests[i]);
                logic.TestRunningStateChangedEvent += OnTestRunningStateChanged;
                logic.MesurementEndedEvent += OnMeasurementEnded;
                if (i < session.TestDataSets.Count)
                {
                    foreach (TestData.TestData testData in session.TestDataSets[i].Tests)
                    {
                        testData.ReadOnly = !session.IsCurrentSession;
                        logic.TestDataSet.Add(testData);
                    }
                }
                TestLogics.Add(logic);
            }
            currentTestLogic = null;
            CurrentTestLogic = TestLogics.Count > 0 ? TestLogics[0] : null;
            CombinedScreen = session.Settings.DisplayCombinedScreen;
            SelectedSessionChangedDelegate handler = SelectedSessionChangedEvent;
            if (handler != null)
            {
                handler(session);
            }
        }

        /// <summary>
        /// The current session takes the changed protocol; its curves are dropped, the client's
        /// threshold and UCL curves are kept.
        /// </summary>
        public void ApplyProtocol(ProtocolSetup protocol)
        {
            SessionData session = new SessionData(protocol, true);
            if (SelectedSession != null)
            {
                foreach (EarSide earSide in new[] { EarSide.Left, EarSide.Right })
                {
                    session.SetAudiogramInSPL(earSide, SelectedSession.HLCurveInSPL(earSide), SelectedSession.UCLCurveInSPL(earSide));
                }
            }
            SelectSession(session);
        }

        /// <summary>
        /// Copies the curves of the test logics into the selected session (for saving).
        /// </summary>
        public void CollectTestData()
        {
            SelectedSession.TestDataSets.Clear();
            foreach (TestLogic logic in TestLogics)
            {
                SelectedSession.TestDataSets.Add(logic.TestDataSet);
            }
        }

        public void Start(EarSide earSide)
        {
            if (currentTestLogic != null)
            {
                currentTestLogic.Start(earSide);
            }
        }

        public TestLogic FindLogic(REMTestType testType)
        {
            return TestLogics.Find(l => l.TestType == testType);
        }

        public TestLogic GetLogicForTestData(TestData.TestData testData)
        {
            return TestLogics.Find(l => l.TestDataSet.HasData(testData));
        }

        public bool TestHasData(EarSide earSide)
        {
            return TestLogics.Exists(l => l.TestDataSet.HasData(earSide));
        }

        /// <summary>
        /// The tests on the combined screen of the index; none for 0, no combined screen, whose tests show singly.
        /// </summary>
        public List<TestLogic> GetTestLogicsForCombinedScreenIndex(int index)
        {
            return TestLogics.FindAll(l => index > 0 && l.TestSetup.AllowCombinedScreenMode && l.TestSetup.CombinedScreenIndex == index);
        }

        /// <summary>
        /// The curves of the current test (all tests of its tab on the combined screen) for the ear.
        /// </summary>
        public IList<TestData.TestData> GetTestDataToShow()
        {
            List<TestData.TestData> result = new List<TestData.TestData>();
            foreach (TestLogic logic in LogicsShown())
            {
                result.AddRange(logic.TestDataSet.GetTestDataByEarSide(mainLogic.CurrentEarSide));
            }
            return result;
        }

        /// <summary>
        /// The targets of the tests shown for the ear at their input levels.
        /// </summary>
        public IList<TargetData> GetTargetDataToShow()
        {
            List<TargetData> result = new List<TargetData>();
            foreach (TestLogic logic in LogicsShown())
            {
                result.AddRange(GetTargetDataToShow(logic));
            }
            return result;
        }

        /// <summary>
        /// The target of one test for the ear at its input level (none without a target).
        /// </summary>
        public IList<TargetData> GetTargetDataToShow(TestLogic logic)
        {
            List<TargetData> result = new List<TargetData>();
            TargetData target = logic.TestDataSet.GetTarget(mainLogic.CurrentEarSide, logic.CurrentInputLevelToMeasure(), logic.TestType);
            if (target == null)
            {
                target = TargetLogic.GetTarget(mainLogic.CurrentEarSide, logic.CurrentInputLevelToMeasure(), logic.TestType);
                if (target != null)
                {
                    logic.TestDataSet.SetTarget(target);
                }
            }
            if (target != null)
            {
                result.Add(target);
            }
            return result;
        }

        /// <summary>
        /// The measured RECD curve of the ear (null without a RECD measured).
        /// </summary>
        public IList<XYPoint> GetRECDData(EarSide earSide)
        {
            foreach (TestLogic logic in TestLogics)
            {
                foreach (TestData.TestData testData in logic.TestDataSet.GetTestDataByEarSide(earSide))
                {
                    RECDTest recd = testData as RECDTest;
                    if (recd != null && recd.MeasurementData.Count > 0)
                    {
                        return recd.MeasurementData;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Drops the computed targets (another prescription or audiogram) and tells the screens.
        /// </summary>
        public void UpdateTargets()
        {
            foreach (TestLogic logic in TestLogics)
            {
                logic.TestDataSet.Targets.Clear();
            }
            TargetChangedDelegate handler = TargetChangedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        public void DeleteCurrentTestData()
        {
            if (currentTestLogic != null && currentTestLogic.TestDataSet.CurrentTest != null)
            {
                currentTestLogic.DeleteTestData(currentTestLogic.TestDataSet.CurrentTest);
            }
        }

        public void DeleteAllTestDataForCurrentLogic()
        {
            if (currentTestLogic != null)
            {
                currentTestLogic.DeleteAllTestData();
            }
        }

        public event CouplerChangedDelegate CouplerChangedEvent;

        /// <summary>
        /// Curves are measured in the coupler (RECD coupler curves are taken into account).
        /// </summary>
        public bool CouplerEnabled
        {
            get { return couplerEnabled; }
            set
            {
                couplerEnabled = value;
                CouplerChangedDelegate handler = CouplerChangedEvent;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        /// <summary>
        /// The client's UCL is drawn on the response charts.
        /// </summary>
        public bool UCLCurveEnabled { get; set; }

        /// <summary>
        /// A RECD with a coupler curve has been measured for the ear.
        /// </summary>
        public bool CouplerExist()
        {
            foreach (TestLogic logic in TestLogics)
            {
                foreach (TestData.TestData testData in logic.TestDataSet.GetTestDataByEarSide(mainLogic.CurrentEarSide))
                {
                    RECDTest recd = testData as RECDTest;
                    if (recd != null && recd.CouplerMeasurementData.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The ear has curves of a test of that kind.
        /// </summary>
        public bool TestHasData(EarSide earSide, REMTestType testType)
        {
            return TestLogics.Exists(l => l.TestType == testType && l.TestDataSet.HasData(earSide));
        }

        /// <summary>
        /// The curves of the given tests for the current ear.
        /// </summary>
        public IList<TestData.TestData> GetTestDataToShow(IEnumerable<TestLogic> logics)
        {
            List<TestData.TestData> result = new List<TestData.TestData>();
            foreach (TestLogic logic in logics)
            {
                result.AddRange(logic.TestDataSet.GetTestDataByEarSide(mainLogic.CurrentEarSide));
            }
            return result;
        }

        /// <summary>
        /// Deletes the current test's curves of the ear (of both ears for Both).
        /// </summary>
        public void DeleteAllTestDataForCurrentLogic(EarSide earSide)
        {
            if (currentTestLogic == null)
            {
                return;
            }
            foreach (TestData.TestData testData in currentTestLogic.TestDataSet.GetTestDataByEarSide(earSide))
            {
                currentTestLogic.DeleteTestData(testData);
            }
        }

        /// <summary>
        /// Copies the curve to the other ear of the same test (a new curve of that ear).
        /// </summary>
        public void TransferToOppositeEar(TestData.TestData testData)
        {
            TestLogic logic = GetLogicForTestData(testData);
            if (logic == null || (testData.EarSide != EarSide.Left && testData.EarSide != EarSide.Right))
            {
                return;
            }
            EarSide opposite = testData.EarSide == EarSide.Left ? EarSide.Right : EarSide.Left;
            logic.AddCopy(testData, opposite);
        }

        /// <summary>
        /// Copies a curve of a stored session into the current session's test of that kind.
        /// </summary>
        public void TransferToActualSession(TestData.TestData testData, EarSide earSide, bool replaceEarlier)
        {
            TestLogic logic = FindLogic(testData.Settings.TestType);
            if (logic != null)
            {
                logic.AddCopy(testData, earSide);
            }
        }

        /// <summary>
        /// A target of the current test the user can draw: the shown target's own point list (a
        /// new one without it), which the screens find among their drawn curves, as the ear's
        /// temporary target. While one is being drawn (the screens ask again when editing ends,
        /// to keep it) that one is returned.
        /// </summary>
        public TargetData ManualTarget(int inputLevel, EarSide earSide)
        {
            if (currentTestLogic == null)
            {
                return null;
            }
            TargetData drawn = currentTestLogic.TemporaryTarget;
            if (drawn != null && drawn.ManualTarget && drawn.EarSide == earSide && drawn.InputLevel == inputLevel)
            {
                return drawn;
            }
            TargetData shown = currentTestLogic.TestDataSet.GetTarget(earSide, inputLevel, currentTestLogic.TestType);
            List<XYPoint> points = shown != null ? shown.TargetDataList : new List<XYPoint>();
            TargetData target = new TargetData(earSide, points, mainLogic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings, inputLevel, currentTestLogic.TestType);
            target.ManualTarget = true;
            target.TargetType = RecordedMethod.UserSelectedOrEdited;
            currentTestLogic.TemporaryTarget = target;
            return target;
        }

        /// <summary>
        /// Drops a target the user drew; the prescription's target is computed again.
        /// </summary>
        public void ResetTarget(TargetData target)
        {
            RemoveTarget(target);
        }

        /// <summary>
        /// Drops the target; a computed one comes back when the targets are computed again.
        /// </summary>
        public void DeleteTarget(TargetData target)
        {
            RemoveTarget(target);
        }

        /// <summary>
        /// The prescription or its parameters changed: the targets are computed again.
        /// </summary>
        public void FittingPrescriptionChanged()
        {
            UpdateTargets();
        }

        /// <summary>
        /// A REUR curve changed (the targets of insertion gain depend on it).
        /// </summary>
        public void UpdateTargetsAfterREURMeasurementChanged()
        {
            UpdateTargets();
        }

        /// <summary>
        /// The predicted RECD curves follow the client's age: the targets are computed again.
        /// </summary>
        public void UpdatePredictedCurve()
        {
            UpdateTargets();
        }

        private void RemoveTarget(TargetData target)
        {
            if (target == null)
            {
                return;
            }
            foreach (TestLogic logic in TestLogics)
            {
                logic.TestDataSet.Targets.Remove(target);
                if (logic.TemporaryTargetLeft == target)
                {
                    logic.TemporaryTargetLeft = null;
                }
                if (logic.TemporaryTargetRight == target)
                {
                    logic.TemporaryTargetRight = null;
                }
            }
            TargetChangedDelegate handler = TargetChangedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private List<TestLogic> LogicsShown()
        {
            if (currentTestLogic == null)
            {
                return new List<TestLogic>();
            }
            return combinedScreen && currentTestLogic.TestSetup.CombinedScreenIndex > 0
                ? GetTestLogicsForCombinedScreenIndex(currentTestLogic.TestSetup.CombinedScreenIndex)
                : new List<TestLogic>(new TestLogic[] { currentTestLogic });
        }

        /// <summary>
        /// A running probe measurement is ready to give readings (Prepared).
        /// </summary>
        private void OnPropeMeasurementRunningStateChanged(TestRunningState state)
        {
            PropeMeasurementStateChangedDelegate handler = PropeMeasurementStateChangedEvent;
            if (handler != null)
            {
                handler(state == TestRunningState.Running ? TestRunningState.Prepared : state);
            }
        }

        private void OnTestRunningStateChanged(TestRunningState state)
        {
            TestRunningStateChangedDelagate handler = TestRunningStateEvent;
            if (handler != null)
            {
                handler(state);
            }
        }

        private void OnMeasurementEnded()
        {
            MeasurementEndedDelagate handler = MeasurementEndedEvent;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
