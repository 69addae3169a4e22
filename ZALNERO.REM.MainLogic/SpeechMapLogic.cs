using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs a speech-map curve.
    /// </summary>
    public class SpeechMapLogic : TestLogic
    {
        public SpeechMapLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// Each call returns a new SpeechMapTest bound to this logic's setup and the ear passed in.
        /// </summary>
        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new SpeechMapTest(TestSetup, earSide);
        }
    }
}
