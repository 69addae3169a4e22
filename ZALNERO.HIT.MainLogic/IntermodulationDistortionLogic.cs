using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs the intermodulation distortion test.
    /// </summary>
    public class IntermodulationDistortionLogic : TestLogic
    {
        public IntermodulationDistortionLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// Each call builds a fresh IntermodulationDistortionTest for this logic's setup and the
        /// given ear. No earlier instance is reused.
        /// </summary>
        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new IntermodulationDistortionTest(TestSetup, earSide);
        }
    }
}
