using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the Weber test.
    /// </summary>
    public class WeberSetup : TestSetup
    {
        public WeberSetup()
            : base(TestType.Weber)
        {
        }
    }
}
