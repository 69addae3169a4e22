using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the hearing-loss simulation.
    /// </summary>
    public class HLSSetup : TestSetup
    {
        public HLSSetup()
            : base(TestType.HLS)
        {
        }
    }
}
