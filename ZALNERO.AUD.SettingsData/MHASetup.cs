using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the master hearing aid.
    /// </summary>
    public class MHASetup : TestSetup
    {
        public MHASetup()
            : base(TestType.MHA)
        {
        }
    }
}
