using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the Knaster test.
    /// </summary>
    public class KnasterSetup : TestSetup
    {
        public KnasterSetup()
            : base(TestType.Knaster)
        {
        }
    }
}
