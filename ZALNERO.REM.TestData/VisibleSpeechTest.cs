using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a visible-speech spectrum.
    /// </summary>
    public class VisibleSpeechTest : TestData
    {
        public VisibleSpeechTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }
    }
}
