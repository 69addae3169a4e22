using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs the visible-speech spectrum.
    /// </summary>
    public class VisibleSpeechLogic : TestLogic
    {
        public VisibleSpeechLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new VisibleSpeechTest(TestSetup, earSide);
        }
    }
}
