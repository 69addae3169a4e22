using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of an input/output curve (X input level, Y output level).
    /// </summary>
    public class InputOutputTest : TestData
    {
        public InputOutputTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }
    }
}
