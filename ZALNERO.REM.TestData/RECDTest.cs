using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a real-ear to coupler difference (RECD) curve.
    /// </summary>
    public class RECDTest : TestData
    {
        public RECDTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }
    }
}
