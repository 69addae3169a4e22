using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a directionality curve.
    /// </summary>
    public class DirectionalityTest : TestData
    {
        public DirectionalityTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }
    }
}
