using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// The sessions of the client and the test logics of the selected one: the actual session
    /// holds a test logic for each test of the current protocol; an older session is shown with the
    /// protocol it was measured with. Starting a test runs the current test logic.
    /// </summary>
    public class SessionLogic
    {
        private readonly MainLogic mainLogic;

        private TestLogic currentTestLogic;

        private bool combinedScreen;

        public SessionLogic(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
            Sessions = new List<SessionData>();
            TestLogics = new List<TestLogic>();
        }

        public event SelectedSessionChangedDelegate SelectedSessionChangedEvent;

        public event TestRunningStateChangedDelagate TestRunningStateEvent;

        public event CombinedScreenChangedDelagate CombinedScreenStateEvent;

        public event CurrentTestLogicChangedDelegate CurrentTestLogicEvent;

        public event ShowInstructionDelegate ShowInstructionEvent;

        public event MeasurementEndedDelagate MeasurementEndedEvent;

        public event OverlaySessionAddedDelegate OverlaySessionAddedEvent;

        /// <summary>
        /// The actual session first, then the stored sessions, newest first.
        /// </summary>
        public List<SessionData> Sessions { get; private set; }

        public SessionData SelectedSession { get; private set; }

        public List<TestLogic> TestLogics { get; private set; }

        public TestLogic CurrentTestLogic
        {
            get { return currentTestLogic; }
            set
            {
                if (currentTestLogic == value)
                {
                    return;
                }
                currentTestLogic = value;
                CurrentTestLogicChangedDelegate handler = CurrentTestLogicEvent;
                if (handler != null)
                {
                    handler(value);
                }
            }
        }

        /// <summary>
        /// The tests of the current test's combined screen are shown together; follows the
        /// selected session's protocol (DisplayCombinedScreen).
        /// </summary>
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

        /// <summary>
        /// The auto-run queue starts again from the first test after the last one.
        /// </summary>
        public bool EndlessLoop { get; set; }

        public bool ContinuousMeasurement
        {
            get { return currentTestLogic != null && currentTestLogic.TestSetup.Continuous; }
        }

        public bool PropePlacementStarted { get; set; }

        /// <summary>
        /// Makes a new actual session for the current protocol and lists the stored sessions after it.
        /// </summary>
        public void InitializeSessions()
        {
            Sessions.Clear();
            SessionData actual = new SessionData(mainLogic.CurrentProtocol, true);
            Sessions.Add(actual);
            Sessions.AddRange(mainLogic.LoadStoredSessions());
            SelectSession(actual);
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
                TestLogic logic = MainLogic.CreateTestLogic(mainLogic, session.Settings.Tests[i]);
                logic.TestRunningStateChangedEvent += OnTestRunningStateChanged;
                logic.MeasurementEndedEvent += OnMeasurementEnded;
                if (i < session.TestDataSets.Count)
                {
                    foreach (TestData.TestData testData in session.TestDataSets[i].Tests)
                    {
                        testData.ReadOnly = !session.IsActualSession;
                        logic.TestDataSet.Add(testData);
                    }
                }
                TestLogics.Add(logic);
            }
            CombinedScreen = session.Settings.DisplayCombinedScreen;
            currentTestLogic = null;
            CurrentTestLogic = TestLogics.Count > 0 ? TestLogics[0] : null;
            SelectedSessionChangedDelegate handler = SelectedSessionChangedEvent;
            if (handler != null)
            {
                handler(session.Settings, session);
            }
        }

        /// <summary>
        /// The actual session takes the new protocol; its earlier curves are dropped.
        /// </summary>
        public void ApplyProtocol(ProtocolSetup protocol)
        {
            SessionData actual = new SessionData(protocol, true);
            if (Sessions.Count > 0 && Sessions[0].IsActualSession)
            {
                Sessions[0] = actual;
            }
            else
            {
                Sessions.Insert(0, actual);
            }
            SelectSession(actual);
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

        public TestRunningState GetTestRunningState()
        {
            foreach (TestLogic logic in TestLogics)
            {
                if (logic.TestRunningState != TestRunningState.NotRunning)
                {
                    return logic.TestRunningState;
                }
            }
            return TestRunningState.NotRunning;
        }

        public void Start(EarSide earSide)
        {
            if (currentTestLogic != null)
            {
                currentTestLogic.SingleFrequencyMode = false;
                currentTestLogic.Start(earSide);
            }
        }

        public void StartSingleFrequency(EarSide earSide)
        {
            if (currentTestLogic != null)
            {
                currentTestLogic.SingleFrequencyMode = true;
                currentTestLogic.Start(earSide);
            }
        }

        /// <summary>
        /// Whether any test of the selected session has a curve of the ear (any ear for a side that
        /// is neither left nor right).
        /// </summary>
        public bool HasData(EarSide earSide)
        {
            foreach (TestLogic logic in TestLogics)
            {
                if (logic.TestDataSet.HasData(earSide))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An endless loop needs at least one test that runs automatically.
        /// </summary>
        public bool CheckForValidEndLessLoopTest()
        {
            foreach (TestLogic logic in TestLogics)
            {
                if (logic.TestSetup.AutoRun)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The curves of the current test (all tests of its tab in the combined screen) for the ear.
        /// </summary>
        public IList<TestData.TestData> GetTestDataToShow()
        {
            List<TestData.TestData> result = new List<TestData.TestData>();
            if (currentTestLogic == null)
            {
                return result;
            }
            List<TestLogic> logics = combinedScreen && currentTestLogic.TestSetup.CombinedScreenIndex > 0
                ? GetTestLogicsForCombinedScreenIndex(currentTestLogic.TestSetup.CombinedScreenIndex)
                : new List<TestLogic>(new TestLogic[] { currentTestLogic });
            foreach (TestLogic logic in logics)
            {
                result.AddRange(logic.TestDataSet.GetTestDataByEarSide(mainLogic.CurrentEarSide));
            }
            return result;
        }

        /// <summary>
        /// The tests on the combined screen of the index; none for 0, no combined screen, whose tests show singly.
        /// </summary>
        public List<TestLogic> GetTestLogicsForCombinedScreenIndex(int index)
        {
            return TestLogics.FindAll(l => index > 0 && l.TestSetup.AllowCombinedScreenMode && l.TestSetup.CombinedScreenIndex == index);
        }

        public TestLogic GetLogicForTestData(TestData.TestData testData)
        {
            return TestLogics.Find(l => l.TestDataSet.HasData(testData));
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

        /// <summary>
        /// Passes a test's request for an instruction to the screen.
        /// </summary>
        public void ShowInstruction(Instruction instruction)
        {
            ShowInstructionDelegate handler = ShowInstructionEvent;
            if (handler != null)
            {
                handler(instruction);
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

        private void OnMeasurementEnded(bool testOk)
        {
            MeasurementEndedDelagate handler = MeasurementEndedEvent;
            if (handler != null)
            {
                handler(testOk);
            }
        }
    }
}
