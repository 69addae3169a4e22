using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// A curve was frozen.
    /// </summary>
    public delegate void FreezeCurveDelegate(TestData.TestData testData);
}
