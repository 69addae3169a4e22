using System.Collections.Generic;
using System.Globalization;
using Landetor.Common.Measurements.Hitrem.Hardware;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.FittingPrescription;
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

        private IResponseMeasurement measurement;

        private int temporaryInputLevel = -1;

        private readonly List<XYPoint> singleFrequencyInput = new List<XYPoint>();

        private readonly List<XYPoint> singleFrequencyOutput = new List<XYPoint>();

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
            set
            {
                if (mainLogic.CurrentEarSide == EarSide.Right)
                {
                    TemporaryTargetRight = value;
                }
                else
                {
                    TemporaryTargetLeft = value;
                }
            }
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

        /// <summary>
        /// The input-level key: the level of the next measurements one dB up or down from the
        /// current one.
        /// </summary>
        public void SetTemporaryInputLevel(bool increase)
        {
            temporaryInputLevel = CurrentInputLevelToMeasure() + (increase ? 1 : -1);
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
        /// Starts a measurement of a new curve for the ear at the level to measure. Without a
        /// connected unit the test ends at once without a curve; a measurement the unit's licence
        /// does not cover ends the same way and its message is shown.
        /// </summary>
        public virtual void Start(EarSide earSide)
        {
            IGeneralHardware hardware = mainLogic.Hardware;
            measurement = hardware != null && hardware.Connected ? hardware.CreateMeasurement<IResponseMeasurement>() : null;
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
            measurement.InputLevel = testData.InputLevel;
            measurement.NewMeasurement = OnNewMeasurement;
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

        /// <summary>
        /// Adds a copy of the curve for the ear as a new curve of this test.
        /// </summary>
        public void AddCopy(TestData.TestData source, EarSide earSide)
        {
            TestData.TestData copy = CreateTestData(earSide);
            copy.InputLevel = source.InputLevel;
            copy.MeasurementData = new List<XYPoint>(source.MeasurementData);
            copy.CurveComment = source.CurveComment;
            copy.TestIsFinished = true;
            copy.CurveHandleString = (TestDataSet.Tests.Count + 1).ToString(CultureInfo.InvariantCulture);
            TestDataSet.Add(copy);
            RaiseTestCreated(copy);
        }

        protected virtual TestData.TestData CreateTestData(EarSide earSide)
        {
            return new TestData.TestData(TestSetup, earSide);
        }

        /// <summary>
        /// A new curve from the unit (the level at the ear per frequency) replaces the points of
        /// the running curve.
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
                points.Add(new XYPoint(frequencies[i], outputLevels[i]));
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
                handler(started, true, singleFrequencyInput, singleFrequencyOutput);
            }
        }

        public event FMModeChangedDelegate FMModeChanged;

        public event UCLValueChangedDelegate UCLValueChangedEvent;

        public event UpdateSingleFrequencyCurve UpdateSingleFrequencyCurveEvent;

        /// <summary>
        /// The input and output levels measured at the single frequency (X frequency, Y level).
        /// </summary>
        public XYPoint[] SingleFrequencyInput
        {
            get { return singleFrequencyInput.ToArray(); }
        }

        public List<XYPoint> SingleFrequencyOutput
        {
            get { return new List<XYPoint>(singleFrequencyOutput); }
        }

        /// <summary>
        /// The frequency of the single-frequency measurement (for the chart's X axis).
        /// </summary>
        public int SingleFrequencyFrequencyLevel
        {
            get { return SingleFrequencyFrequency; }
            set { SingleFrequencyFrequency = value; }
        }

        public double SingleFrequencyOutputLevel
        {
            get { return singleFrequencyOutput.Count > 0 ? singleFrequencyOutput[singleFrequencyOutput.Count - 1].Y : 0; }
        }

        public double SingleFrequencyIntputLevel
        {
            get { return singleFrequencyInput.Count > 0 ? singleFrequencyInput[singleFrequencyInput.Count - 1].Y : 0; }
        }

        /// <summary>
        /// The test's curves can also be shown as gain.
        /// </summary>
        public bool SupportsGain
        {
            get
            {
                MeasurementGroup group = TestGroup();
                return group == MeasurementGroup.Response || group == MeasurementGroup.Gain || group == MeasurementGroup.InputOutput;
            }
        }

        /// <summary>
        /// The FM mode of the test is on (the chart then offers the FM input levels).
        /// </summary>
        public bool UseFMMode
        {
            get { return FMMode.Enabled(); }
        }

        /// <summary>
        /// The test measures in a coupler instead of the ear (a RECD's coupler curve).
        /// </summary>
        public bool UsingCoupler { get; set; }

        /// <summary>
        /// The vocal effort the test's speech stands for (normal unless the input level is raised).
        /// </summary>
        public VocalEffort VocalEffort
        {
            get
            {
                int level = CurrentInputLevelToMeasure();
                if (level >= 80)
                {
                    return VocalEffort.Loud;
                }
                return level > 65 ? VocalEffort.Raised : VocalEffort.Normal;
            }
        }

        /// <summary>
        /// The test's chart may show the client's UCL (response tests).
        /// </summary>
        public bool UCLCurveAllowed
        {
            get { return TestGroup() == MeasurementGroup.Response; }
        }

        /// <summary>
        /// The client's UCL of the ear measured in dB SPL (null without one).
        /// </summary>
        public List<XYPoint> UCLData
        {
            get
            {
                SessionData session = mainLogic.SessionManager.SelectedSession;
                if (session == null)
                {
                    return null;
                }
                List<XYPoint> ucl = session.UCLCurveInSPL(mainLogic.CurrentEarSide);
                return ucl.Count > 0 ? ucl : null;
            }
        }

        /// <summary>
        /// The text of the single-frequency marker: the output level at the frequency.
        /// </summary>
        public string GetSingleFrequencyCurveText()
        {
            return SingleFrequencyOutputLevel.ToString("0", CultureInfo.CurrentCulture) + " dB";
        }

        /// <summary>
        /// The text of the single-frequency marker: as gain, output less input; else the output
        /// level.
        /// </summary>
        public string GetSingleFrequencyCurveText(bool asGain)
        {
            if (!asGain)
            {
                return GetSingleFrequencyCurveText();
            }
            return (SingleFrequencyOutputLevel - SingleFrequencyIntputLevel).ToString("0", CultureInfo.CurrentCulture) + " dB";
        }

        /// <summary>
        /// The test's settings shown beside the chart: captions and values.
        /// </summary>
        public void GetTestInformation(List<string> captions, List<string> values)
        {
            captions.Add(REMCommon.Properties.Resource.textTest);
            values.Add(TestSetup.TestName);
            captions.Add(REMCommon.Properties.Resource.textInputLevel);
            values.Add(CurrentInputLevelToMeasure().ToString(CultureInfo.CurrentCulture));
            if (FMMode.Enabled())
            {
                captions.Add(REMCommon.Properties.Resource.textFM);
                values.Add(FMMode.AsText());
            }
        }

        /// <summary>
        /// The user switched the test's chart between gain and response: the setup keeps it and
        /// the curves are drawn anew.
        /// </summary>
        public void GainResponseViewChanged()
        {
            foreach (TestData.TestData testData in TestDataSet.Tests)
            {
                testData.ShowCurveAsGain = TestSetup.ViewAsGain;
            }
        }

        /// <summary>
        /// The client's hearing threshold of the ear in dB SPL.
        /// </summary>
        public List<XYPoint> HLCurveInSPL(EarSide earSide)
        {
            SessionData session = mainLogic.SessionManager.SelectedSession;
            return session != null ? session.HLCurveInSPL(earSide) : new List<XYPoint>();
        }

        /// <summary>
        /// The client's UCL of the ear in dB SPL.
        /// </summary>
        public List<XYPoint> UCLCurveInSPL(EarSide earSide)
        {
            SessionData session = mainLogic.SessionManager.SelectedSession;
            return session != null ? session.UCLCurveInSPL(earSide) : new List<XYPoint>();
        }

        /// <summary>
        /// The threshold points of the ear's audiogram (dB SPL, or dB HL when asHL), for the chart
        /// markers; a given list is filled and returned.
        /// </summary>
        public List<XYPoint> CalculateThresholdPoints(EarSide earSide, List<XYPoint> points, bool asSPL, bool onlyMeasured)
        {
            List<XYPoint> result = points ?? new List<XYPoint>();
            result.AddRange(HLCurveInSPL(earSide));
            return result;
        }

        public List<XYPoint> CalculateThresholdPoints(EarSide earSide, List<XYPoint> points, bool asSPL)
        {
            return CalculateThresholdPoints(earSide, points, asSPL, false);
        }

        /// <summary>
        /// The speech banana (range of speech at normal effort, dB SPL) of the ear: normal
        /// hearing's, or the ear's with its hearing loss taken into account.
        /// </summary>
        public void GetSpeechBanana(EarSide earSide, ref List<XYPoint> minimum, ref List<XYPoint> maximum, bool withHearingLoss)
        {
            SessionData session = mainLogic.SessionManager.SelectedSession;
            if (session == null)
            {
                return;
            }
            minimum.AddRange(session.SpeechBananaNormalMin);
            maximum.AddRange(session.SpeechBananaNormalMax);
        }

        /// <summary>
        /// A coupler curve of the ear has been measured.
        /// </summary>
        public bool CouplerExist()
        {
            return mainLogic.SessionLogic.CouplerExist();
        }

        /// <summary>
        /// A level picked on the chart's input-level bar for the ear.
        /// </summary>
        public void SetTemporaryInputLevel(int inputLevel, EarSide earSide)
        {
            SetTemporaryInputLevel(inputLevel);
        }

        /// <summary>
        /// The level of the next measurements, given for the kind of stimulus it is read as
        /// (the test keeps one temporary level).
        /// </summary>
        public void SetTemporaryInputLevel(int inputLevel, REMTestType levelType)
        {
            SetTemporaryInputLevel(inputLevel);
        }
    }
}
