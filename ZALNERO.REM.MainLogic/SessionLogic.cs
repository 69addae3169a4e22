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

        public SessionLogic(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
            TestLogics = new List<TestLogic>();
            DiagnosisLogic = new DiagnosisLogic(mainLogic);
            TargetLogic = new TargetLogic(mainLogic);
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
                case REMTestType.ResponseGain:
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
        /// Shows the session: its test logics are built for its protocol and filled with its curves.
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
            SelectedSessionChangedDelegate handler = SelectedSessionChangedEvent;
            if (handler != null)
            {
                handler(session);
            }
        }

        /// <summary>
        /// The current session takes the changed protocol; its curves are dropped.
        /// </summary>
        public void ApplyProtocol(ProtocolSetup protocol)
        {
            SelectSession(new SessionData(protocol, true));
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

        public List<TestLogic> GetTestLogicsForCombinedScreenIndex(int index)
        {
            return TestLogics.FindAll(l => l.TestSetup.AllowCombinedScreenMode && l.TestSetup.CombinedScreenIndex == index);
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
            }
            return result;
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
