using System.Collections.Generic;
using System.Globalization;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.License;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs one test of the protocol: each start creates a new curve for the ear, lets the unit
    /// measure it and tells the screens about the curve (created, updated, measurement ended). The
    /// curves of the test are kept in its TestDataSet. The subclasses are the kinds of test.
    /// </summary>
    public class TestLogic
    {
        protected readonly MainLogic mainLogic;

        private IMeasurement measurement;

        private int temporaryInputLevel = -1;

        public TestLogic(MainLogic mainLogic, TestSetup testSetup)
        {
            this.mainLogic = mainLogic;
            TestSetup = testSetup;
            TestDataSet = new TestDataSet(testSetup.TestType);
        }

        public event TestCreatedDelegate TestCreatedEvent;

        public event UpdateTestCurveDelegate UpdateTestCurveEvent;

        public event TestDeletedDelegate TestDeletedEvent;

        public event TestsDeletedDelegate TestsDeletedEvent;

        public event FreezeCurveDelegate FreezeCurveEvent;

        public event MeasurementEndedDelagate MesurementEndedEvent;

        public event SingleFrequencyDelegate SingleFrequencyEvent;

        public event TestRunningStateChangedDelagate TestRunningStateChangedEvent;

        public TestSetup TestSetup { get; private set; }

        public TestDataSet TestDataSet { get; private set; }

        public REMTestType TestType
        {
            get { return TestSetup.TestType; }
        }

        public TestRunningState TestRunningState { get; private set; }

        /// <summary>
        /// The FM mode of the test (off for a test without FM settings).
        /// </summary>
        public FMMode FMMode
        {
            get
            {
                TestSetupCommon common = TestSetup as TestSetupCommon;
                if (common != null)
                {
                    return common.FMMode;
                }
                TestSetupSpeechMap speechMap = TestSetup as TestSetupSpeechMap;
                return speechMap != null ? speechMap.FMMode : FMMode.Off;
            }
        }

        public bool SingleFrequencyMode { get; set; }

        public int SingleFrequencyFrequency { get; set; }

        public TargetData TemporaryTargetLeft { get; set; }

        public TargetData TemporaryTargetRight { get; set; }

        /// <summary>
        /// The temporary target of the ear measured.
        /// </summary>
        public TargetData TemporaryTarget
        {
            get { return mainLogic.CurrentEarSide == EarSide.Right ? TemporaryTargetRight : TemporaryTargetLeft; }
        }

        public int TemporaryInputLevel
        {
            get { return temporaryInputLevel; }
        }

        /// <summary>
        /// A level picked on the chart's input-level bar replaces the setup's level for the next
        /// measurements.
        /// </summary>
        public void SetTemporaryInputLevel(int inputLevel)
        {
            temporaryInputLevel = inputLevel;
        }

        public void ResetTemporaryInputLevel()
        {
            temporaryInputLevel = -1;
        }

        public MeasurementGroup TestGroup()
        {
            return REMUtility.GetTestGroup(TestSetup.TestType);
        }

        /// <summary>
        /// The level of the next measurement: the one picked on the chart, else the setup's (the
        /// first of a list), else normal speech.
        /// </summary>
        public int CurrentInputLevelToMeasure()
        {
            if (temporaryInputLevel >= 0)
            {
                return temporaryInputLevel;
            }
            TestSetupCommon common = TestSetup as TestSetupCommon;
            if (common != null && common.InputLevel.Count > 0)
            {
                return common.InputLevel[0];
            }
            TestSetupSpeechMap speechMap = TestSetup as TestSetupSpeechMap;
            if (speechMap != null)
            {
                return speechMap.InputLevel;
            }
            TestSetupRECD recd = TestSetup as TestSetupRECD;
            if (recd != null)
            {
                return recd.InputLevel;
            }
            return 65;
        }

        /// <summary>
        /// Starts a measurement of a new curve for the ear. Without a connected unit the test ends
        /// at once without a curve; a measurement the unit's licence does not cover ends the same
        /// way and its message is shown.
        /// </summary>
        public virtual void Start(EarSide earSide)
        {
            IGeneralHardware hardware = mainLogic.Hardware;
            measurement = hardware != null && hardware.Connected ? hardware.GetInterface<IMeasurement>() : null;
            if (measurement == null)
            {
                OnMeasurementEnded();
                return;
            }
            TestData.TestData testData = CreateTestData(earSide);
            testData.InputLevel = CurrentInputLevelToMeasure();
            testData.CurveHandleString = (TestDataSet.Tests.Count + 1).ToString(CultureInfo.InvariantCulture);
            TestDataSet.Add(testData);
            SetRunningState(TestRunningState.Running);
            RaiseTestCreated(testData);
            measurement.EndMeasurement = OnEndMeasurement;
            try
            {
                measurement.Start();
            }
            catch (NotLicensedException ex)
            {
                TestDataSet.Remove(testData);
                mainLogic.ShowWarning(ex.Message);
                OnMeasurementEnded();
            }
        }

        public void StopMeasurement()
        {
            if (measurement != null && measurement.Running)
            {
                measurement.Stop();
            }
            else if (TestRunningState != TestRunningState.NotRunning)
            {
                OnMeasurementEnded();
            }
        }

        /// <summary>
        /// Keeps the current curve of a continuous measurement.
        /// </summary>
        public void FreezeCurve()
        {
            TestData.TestData current = TestDataSet.CurrentTest;
            if (current == null)
            {
                return;
            }
            current.TestIsFinished = true;
            FreezeCurveDelegate handler = FreezeCurveEvent;
            if (handler != null)
            {
                handler(current);
            }
        }

        /// <summary>
        /// Adds the new points of the running curve and redraws it.
        /// </summary>
        public void AddMeasurementData(IEnumerable<XYPoint> points)
        {
            TestData.TestData current = TestDataSet.CurrentTest;
            if (current == null)
            {
                return;
            }
            current.MeasurementData.AddRange(points);
            UpdateTestCurveDelegate handler = UpdateTestCurveEvent;
            if (handler != null)
            {
                handler(current);
            }
        }

        public void DeleteTestData(TestData.TestData testData)
        {
            TestDataSet.Remove(testData);
            TestDeletedDelegate handler = TestDeletedEvent;
            if (handler != null)
            {
                handler(testData);
            }
        }

        public void DeleteAllTestData()
        {
            TestDataSet.Clear();
            TestsDeletedDelegate handler = TestsDeletedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual TestData.TestData CreateTestData(EarSide earSide)
        {
            return new TestData.TestData(TestSetup, earSide);
        }

        private void OnEndMeasurement(int result)
        {
            TestData.TestData current = TestDataSet.CurrentTest;
            if (current != null)
            {
                current.TestIsFinished = true;
                UpdateTestCurveDelegate handler = UpdateTestCurveEvent;
                if (handler != null)
                {
                    handler(current);
                }
            }
            OnMeasurementEnded();
        }

        private void OnMeasurementEnded()
        {
            SetRunningState(TestRunningState.NotRunning);
            MeasurementEndedDelagate handler = MesurementEndedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private void RaiseTestCreated(TestData.TestData testData)
        {
            TestCreatedDelegate handler = TestCreatedEvent;
            if (handler != null)
            {
                handler(TestSetup.TestType, testData);
            }
        }

        private void SetRunningState(TestRunningState state)
        {
            TestRunningState = state;
            TestRunningStateChangedDelagate handler = TestRunningStateChangedEvent;
            if (handler != null)
            {
                handler(state);
            }
        }

        protected void RaiseSingleFrequency(bool started)
        {
            SingleFrequencyDelegate handler = SingleFrequencyEvent;
            if (handler != null)
            {
                handler(started, SingleFrequencyFrequency);
            }
        }
    }
}
