using System.Collections.Generic;
using System.Globalization;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs the probe placement measurement (the level at the probe tube while it is placed in
    /// the ear canal): each new curve from the unit is a reading of the placement screen.
    /// </summary>
    public class PropeMeasurementLogic : TestLogic
    {
        public PropeMeasurementLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
            UpdateTestCurveEvent += OnPropeCurveUpdated;
        }

        public event PropeMeasurementChangedDelegate PropeMeasurementChangedEvent;

        /// <summary>
        /// The level of the last reading, in dB.
        /// </summary>
        public string GetCurveText()
        {
            TestData.TestData current = TestDataSet.CurrentTest;
            if (current == null || current.MeasurementData.Count == 0)
            {
                return "";
            }
            return current.MeasurementData[0].Y.ToString("0", CultureInfo.CurrentCulture) + " dB";
        }

        private void OnPropeCurveUpdated(TestData.TestData testData)
        {
            PropeMeasurementChangedDelegate handler = PropeMeasurementChangedEvent;
            if (handler != null)
            {
                handler(testData.MeasurementData.Count > 0, new List<XYPoint>(testData.MeasurementData));
            }
        }
    }
}
