using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// The single-frequency curve changed.
    /// </summary>
    public delegate void SingleFrequencyDelegate(bool editMode, bool sender, List<XYPoint> curve);
}
