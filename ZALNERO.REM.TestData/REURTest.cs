using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a real-ear unaided response (REUR) curve.
    /// </summary>
    public class REURTest : TestData
    {
        public REURTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }
    }
}
