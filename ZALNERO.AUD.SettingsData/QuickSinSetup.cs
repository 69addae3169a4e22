using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The QuickSIN test's setup, a speech setup.
    /// </summary>
    public class QuickSinSetup : SpeechSetup
    {
        public QuickSinSetup()
            : base(TestType.QuickSIN)
        {
            StartIntensity = 70;
        }
    }
}
