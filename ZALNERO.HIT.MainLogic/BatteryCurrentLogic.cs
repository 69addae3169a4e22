using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs the battery drain test (current the instrument draws).
    /// </summary>
    public class BatteryCurrentLogic : TestLogic
    {
        public BatteryCurrentLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new TestData.TestData(TestSetup, earSide);
        }
    }
}
