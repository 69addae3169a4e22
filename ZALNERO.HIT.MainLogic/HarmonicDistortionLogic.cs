using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs the harmonic distortion test.
    /// </summary>
    public class HarmonicDistortionLogic : TestLogic
    {
        public HarmonicDistortionLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// Each call returns a new HarmonicDistortionTest bound to this logic's setup and the ear
        /// passed in.
        /// </summary>
        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new HarmonicDistortionTest(TestSetup, earSide);
        }
    }
}
