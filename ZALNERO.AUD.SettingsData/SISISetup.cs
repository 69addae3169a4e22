using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the SISI test.
    /// </summary>
    public class SISISetup : TestSetup
    {
        public SISISetup()
            : base(TestType.SISI)
        {
        }
    }
}
