using System;
using System.Collections.Generic;
using System.ComponentModel;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// The curves of one test of a session, for both ears, and which of them is the current one.
    /// </summary>
    public class TestDataSet : INotifyPropertyChanged
    {
        private TestData currentTest;

        public TestDataSet(HITTestTypes testType)
        {
            TestType = testType;
            Tests = new List<TestData>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public HITTestTypes TestType { get; private set; }

        public List<TestData> Tests { get; private set; }

        /// <summary>
        /// The curve the test works on (the one measured last or picked in the curve list).
        /// </summary>
        public TestData CurrentTest
        {
            get { return currentTest; }
            set
            {
                currentTest = value;
                OnPropertyChanged("CurrentTest");
            }
        }

        public ResponseGainInputOutputCurveState CurvePrintState { get; set; }

        public int MinimumChartIntensity { get; set; }

        public int MaximumChartIntensity { get; set; }

        public void Add(TestData testData)
        {
            Tests.Add(testData);
            CurrentTest = testData;
        }

        /// <summary>
        /// Removes the curve; the last curve left becomes the current one.
        /// </summary>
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

        /// <summary>
        /// The curves of the ear; for Both (or any other side) the curves of both ears.
        /// </summary>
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
