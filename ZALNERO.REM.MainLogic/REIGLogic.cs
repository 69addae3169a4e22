using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs a real-ear insertion gain curve (aided response shown as gain).
    /// </summary>
    public class REIGLogic : TestLogic
    {
        public REIGLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new REARTest(TestSetup, earSide);
        }
    }
}
