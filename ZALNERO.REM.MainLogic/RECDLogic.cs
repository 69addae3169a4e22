using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs a real-ear to coupler difference curve.
    /// </summary>
    public class RECDLogic : TestLogic
    {
        public RECDLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// Drops the coupler curve of the ear's RECD curves.
        /// </summary>
        public void DeleteCouplerCurve(EarSide earSide)
        {
            foreach (TestData.TestData testData in TestDataSet.GetTestDataByEarSide(earSide))
            {
                RECDTest recd = testData as RECDTest;
                if (recd != null)
                {
                    recd.CouplerMeasurementData.Clear();
                }
            }
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new RECDTest(TestSetup, earSide);
        }
    }
}
