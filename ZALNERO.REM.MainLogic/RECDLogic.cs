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

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new RECDTest(TestSetup, earSide);
        }
    }
}
