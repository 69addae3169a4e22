using System;
using System.Collections.Generic;
using System.Globalization;
using Landetor.Common.Measurements.Hitrem.Hardware;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.License;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs one test of the protocol: each start creates a new curve for the ear, lets the unit
    /// measure it and tells the screens about the curve (created, updated, measurement ended). The
    /// curves of the test are kept in its TestDataSet. The subclasses are the kinds of test.
    /// </summary>
    public class TestLogic
    {
        private readonly MainLogic mainLogic;

        private IResponseMeasurement measurement;

        private int temporaryInputLevel = -1;

        public TestLogic(MainLogic mainLogic, TestSetup testSetup)
        {
            this.mainLogic = mainLogic;
            TestSetup = testSetup;
            TestDataSet = new TestDataSet(testSetup.TestType);
            SingleFrequencyInput = new List<XYPoint>();
            SingleFrequencyOutput = new List<XYPoint>();
        }

        public event TestCreatedDelegate TestCreatedEvent;

        public event UpdateTestCurveDelegate UpdateTestCurveEvent;

        public event TestDeletedDelegate TestDeletedEvent;

        public event TestsDeletedDelegate TestsDeletedEvent;

        public event FreezeCurveDelegate FreezeCurveEvent;

        public event MeasurementEndedDelagate MeasurementEndedEvent;

        public event SingleFrequencyDelegate SingleFrequencyEvent;

        public event UpdateSingleFrequencyCurve UpdateSingleFrequencyCurveEvent;

        public event ShowInstuctionDelegate ShowInstuctionEvent;

        public event TestRunningStateChangedDelagate TestRunningStateChangedEvent;

        public event ShowWarningDelegate ShowWarningEvent;

        public TestSetup TestSetup { get; private set; }

        public TestDataSet TestDataSet { get; private set; }

        public TestRunningState TestRunningState { get; private set; }

        public bool SingleFrequencyMode { get; set; }

        /// <summary>
        /// Set when the last measurement stopped because its curve left the limits.
        /// </summary>
        public bool OutOfLimitStop { get; protected set; }

        /// <summary>
        /// A test measures on a coupler unless its setup names an ear simulator (occluded or open fit).
        /// </summary>
        public bool UsingCoupler
        {
            get { return TestSetup.Coupler != CouplerType.Occluded && TestSetup.Coupler != CouplerType.OpenFit; }
        }

        public int Frequency { get; set; }

        public int SingleFrequencyFrequencyLevel { get; set; }

        public double SingleFrequencyIntputLevel { get; protected set; }

        public double SingleFrequencyOutputLevel { get; protected set; }

        public List<XYPoint> SingleFrequencyInput { get; private set; }

        public List<XYPoint> SingleFrequencyOutput { get; private set; }

        public int TemporaryInputLevel
        {
            get { return temporaryInputLevel; }
        }

        /// <summary>
        /// A level picked on the chart's input-level slider replaces the setup's level for the next
        /// measurements of a manual protocol.
        /// </summary>
        public void SetTemporaryInputLevel(int inputLevel)
        {
            temporaryInputLevel = inputLevel;
        }

        /// <summary>
        /// The up/down buttons step the level one dB from the level measured now.
        /// </summary>
        public void SetTemporaryInputLevel(bool increase)
        {
            SetTemporaryInputLevel(CurrentInputLevelToMeasure() + (increase ? 1 : -1));
        }

        public int CurrentInputLevelToMeasure()
        {
            if (temporaryInputLevel >= 0)
            {
                return temporaryInputLevel;
            }
            TestSetupCommon common = TestSetup as TestSetupCommon;
            if (common != null && common.InputLevel.Count > 0)
            {
                return (int)common.InputLevel[0];
            }
            return 60;
        }

        public bool FreezingAllowed()
        {
            return TestSetup.Continuous && TestRunningState != TestRunningState.NotRunning;
        }

        public bool SingleFrequencyMeasurementAllowed()
        {
            return TestSetup is TestSetupCommon;
        }

        /// <summary>
        /// Starts a measurement of a new curve for the ear at the level to measure. Without a
        /// connected unit the test ends at once without a curve; a measurement the unit's licence
        /// does not cover ends the same way and the screen shows its warning.
        /// </summary>
        public virtual void Start(EarSide earSide)
        {
            OutOfLimitStop = false;
            IGeneralHardware hardware = mainLogic.Hardware;
            measurement = hardware != null && hardware.Connected ? hardware.CreateMeasurement<IResponseMeasurement>() : null;
            if (measurement == null)
            {
                OnMeasurementEnded(false);
                return;
            }
            TestData.TestData testData = CreateTestData(earSide);
            testData.InputLevel = CurrentInputLevelToMeasure();
            testData.CurveHandleString = (TestDataSet.Tests.Count + 1).ToString(CultureInfo.InvariantCulture);
            TestDataSet.Add(testData);
            SetRunningState(TestRunningState.Started);
            RaiseTestCreated(testData);
            measurement.InputLevel = testData.InputLevel;
            measurement.NewMeasurement = OnNewMeasurement;
            measurement.EndMeasurement = OnEndMeasurement;
            try
            {
                measurement.Start();
            }
            catch (NotLicensedException)
            {
                TestDataSet.Remove(testData);
                ShowWarningDelegate warning = ShowWarningEvent;
                if (warning != null)
                {
                    warning(WarningCode.None);
                }
                OnMeasurementEnded(false);
            }
        }

        /// <summary>
        /// The limit editor measures a curve to draw the limits around.
        /// </summary>
        public void StartForCurveLimits(EarSide earSide)
        {
            Start(earSide);
        }

        public void StopMeasurement()
        {
            if (measurement != null && measurement.Running)
            {
                measurement.Stop();
            }
            else if (TestRunningState != TestRunningState.NotRunning)
            {
                OnMeasurementEnded(false);
            }
        }

        /// <summary>
        /// Keeps the current curve of a continuous measurement and goes on with a new one.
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

        /// <summary>
        /// The caption/value pairs of the test for the information panel and the printout.
        /// </summary>
        public void GetTestInformation(HITPrintTable table, List<string> captions, List<string> values)
        {
            captions.Add(ZALNERO.HIT.HITCommon.Properties.Resource.textTest);
            values.Add(TestSetup.TestName);
            captions.Add(ZALNERO.HIT.HITCommon.Properties.Resource.textInputLevel);
            values.Add(CurrentInputLevelToMeasure().ToString(CultureInfo.CurrentCulture));
        }

        public string GetSingleFrequencyCurveText()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} Hz: {1:0.0} dB", SingleFrequencyFrequencyLevel, SingleFrequencyOutputLevel - SingleFrequencyIntputLevel);
        }

        /// <summary>
        /// Asks the screen to show an instruction before the test goes on; false when the user
        /// cancels (no screen listening counts as going on).
        /// </summary>
        protected bool ShowInstruction(string text, EarSide earSide)
        {
            ShowInstuctionDelegate handler = ShowInstuctionEvent;
            return handler == null || handler(text, TestSetup.TestType, earSide);
        }

        protected virtual TestData.TestData CreateTestData(EarSide earSide)
        {
            return new TestData.TestData(TestSetup, earSide);
        }

        /// <summary>
        /// The point a measured frequency gives on the curve: the output level.
        /// </summary>
        protected virtual XYPoint GetCurvePoint(int frequency, double inputLevel, double outputLevel)
        {
            return new XYPoint(frequency, outputLevel);
        }

        /// <summary>
        /// A new curve from the unit replaces the points of the running curve.
        /// </summary>
        private void OnNewMeasurement(int[] frequencies, double[] inputLevels, double[] outputLevels)
        {
            TestData.TestData current = TestDataSet.CurrentTest;
            if (current == null)
            {
                return;
            }
            List<XYPoint> points = new List<XYPoint>(frequencies.Length);
            for (int i = 0; i < frequencies.Length; i++)
            {
                points.Add(GetCurvePoint(frequencies[i], inputLevels[i], outputLevels[i]));
            }
            current.MeasurementData.Clear();
            AddMeasurementData(points);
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
            OnMeasurementEnded(result == 0);
        }

        private void OnMeasurementEnded(bool testOk)
        {
            SetRunningState(TestRunningState.NotRunning);
            MeasurementEndedDelagate handler = MeasurementEndedEvent;
            if (handler != null)
            {
                handler(testOk);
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

        protected void RaiseSingleFrequency(bool started, bool lineCurve)
        {
            SingleFrequencyDelegate handler = SingleFrequencyEvent;
            if (handler != null)
            {
                handler(started, lineCurve, SingleFrequencyOutput);
            }
            UpdateSingleFrequencyCurve update = UpdateSingleFrequencyCurveEvent;
            if (update != null)
            {
                update();
            }
        }
    }
}
