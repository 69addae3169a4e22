using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// The auto-run state of the test list changed.
    /// </summary>
    public delegate void AutoRunStatusDelegate(bool autoRun);
}
