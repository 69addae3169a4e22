using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs a response (frequency response, OSPL90, coil response) curve.
    /// </summary>
    public class ResponseLogic : TestLogic
    {
        public ResponseLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new ResponseCurveTest(TestSetup, earSide);
        }
    }
}
