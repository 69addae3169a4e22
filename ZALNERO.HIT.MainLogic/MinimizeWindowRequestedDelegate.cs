using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// The module asks the suite window to minimize or maximize.
    /// </summary>
    public delegate void MinimizeWindowRequestedDelegate();
}
