using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs the reference test gain test.
    /// </summary>
    public class ReferenceTestGainLogic : TestLogic
    {
        public ReferenceTestGainLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// Each call returns a new ReferenceTestGainTest bound to this logic's setup and the ear
        /// passed in.
        /// </summary>
        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new ReferenceTestGainTest(TestSetup, earSide);
        }
    }
}
