using System.Collections.Generic;
using System.ComponentModel;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curves of one test of a session (both ears) and the targets computed for them; the
    /// last added curve is current.
    /// </summary>
    public class TestDataSet : INotifyPropertyChanged
    {
        private TestData currentTest;

        public TestDataSet(REMTestType testType)
        {
            TestType = testType;
            Tests = new List<TestData>();
            Targets = new List<TargetData>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public REMTestType TestType { get; private set; }

        public List<TestData> Tests { get; private set; }

        public List<TargetData> Targets { get; private set; }

        public TestData CurrentTest
        {
            get { return currentTest; }
            set
            {
                currentTest = value;
                OnPropertyChanged("CurrentTest");
            }
        }

        public void Add(TestData testData)
        {
            Tests.Add(testData);
            CurrentTest = testData;
        }

        /// <summary>
        /// Adds a curve; a curve that replaces the ear's earlier ones (a RECD, a REUR) removes them first.
        /// </summary>
        public void AddNewTest(TestData testData, bool replaceEarlier)
        {
            if (replaceEarlier)
            {
                Tests.RemoveAll(t => t.EarSide == testData.EarSide);
            }
            Add(testData);
        }

        public void Remove(TestData testData)
        {
            Tests.Remove(testData);
            if (currentTest == testData)
            {
                CurrentTest = Tests.Count > 0 ? Tests[Tests.Count - 1] : null;
            }
        }

        public void Clear()
        {
            Tests.Clear();
            CurrentTest = null;
        }

        public List<TestData> GetTestDataByEarSide(EarSide earSide)
        {
            if (earSide != EarSide.Left && earSide != EarSide.Right)
            {
                return new List<TestData>(Tests);
            }
            return Tests.FindAll(t => t.EarSide == earSide);
        }

        public bool HasData(EarSide earSide)
        {
            return GetTestDataByEarSide(earSide).Count > 0;
        }

        public bool HasData(TestData testData)
        {
            return Tests.Contains(testData);
        }

        /// <summary>
        /// The target of the ear for the level and test (null when none was computed).
        /// </summary>
        public TargetData GetTarget(EarSide earSide, int inputLevel, REMTestType testType)
        {
            return Targets.Find(t => t.EarSide == earSide && t.InputLevel == inputLevel && t.TestType == testType);
        }

        /// <summary>
        /// Keeps the target, replacing one of the same ear, level and test.
        /// </summary>
        public void SetTarget(TargetData target)
        {
            Targets.RemoveAll(t => t.EarSide == target.EarSide && t.InputLevel == target.InputLevel && t.TestType == target.TestType);
            Targets.Add(target);
        }

        /// <summary>
        /// Which curves of the response/gain and input/output test are printed.
        /// </summary>
        public ResponseGainInputOutputCurveState CurvePrintState { get; set; }

        /// <summary>
        /// The chart's level range shown for the test's curves.
        /// </summary>
        public int MinimumChartIntensity { get; set; }

        public int MaximumChartIntensity { get; set; }

        /// <summary>
        /// Keeps a target the user drew or edited (replacing one of the same ear, level and test).
        /// </summary>
        public void AddNewTarget(EarSide earSide, REMTestType testType, List<XYPoint> targetDataList, TargetSettingsCommon targetSettings, int inputLevel)
        {
            TargetData target = new TargetData(earSide, new List<XYPoint>(targetDataList), targetSettings, inputLevel, testType);
            target.ManualTarget = true;
            target.TargetType = RecordedMethod.UserSelectedOrEdited;
            SetTarget(target);
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
