using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs a real-ear aided response curve (the response tests of the protocol).
    /// </summary>
    public class REARLogic : TestLogic
    {
        public REARLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// The combined screen shows the gain values beside the response curves (its LL choice).
        /// </summary>
        public bool ShowGainValue { get; set; }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new REARTest(TestSetup, earSide);
        }
    }
}
