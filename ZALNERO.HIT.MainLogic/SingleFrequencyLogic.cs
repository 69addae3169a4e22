using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs the single-frequency test.
    /// </summary>
    public class SingleFrequencyLogic : TestLogic
    {
        public SingleFrequencyLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new SingleFrequencyTest(TestSetup, earSide);
        }
    }
}
