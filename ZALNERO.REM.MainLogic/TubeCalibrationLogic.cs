using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs the probe-tube calibration curve (the tube's response measured against the reference microphone).
    /// </summary>
    public class TubeCalibrationLogic : TestLogic
    {
        public TubeCalibrationLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
            UpdateTestCurveEvent += OnTubeCurveUpdated;
        }

        /// <summary>
        /// The tube's measured curve changed (the calibration screen draws it over its tolerance band).
        /// </summary>
        public event TubeCalibrationChangedDelegate TubeCalibrationChanged;

        private void OnTubeCurveUpdated(TestData.TestData testData)
        {
            TubeCalibrationChangedDelegate handler = TubeCalibrationChanged;
            if (handler != null)
            {
                handler(testData.MeasurementData, testData.EarSide);
            }
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new TestData.TestData(TestSetup, earSide);
        }
    }
}
