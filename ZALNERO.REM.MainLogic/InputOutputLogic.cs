using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs an input/output curve.
    /// </summary>
    public class InputOutputLogic : TestLogic
    {
        public InputOutputLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// Each call returns a new InputOutputTest built from this logic's setup and the given ear.
        /// </summary>
        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new InputOutputTest(TestSetup, earSide);
        }
    }
}
