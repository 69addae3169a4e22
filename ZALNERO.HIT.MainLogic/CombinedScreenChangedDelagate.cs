using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// The combined screen was switched on or off.
    /// </summary>
    public delegate void CombinedScreenChangedDelagate(bool combinedScreen);
}
