using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// A test asks the user to follow an instruction; returns false when the user cancels.
    /// </summary>
    public delegate bool ShowInstuctionDelegate(string messageText, HITTestTypes testType, EarSide earSide);
}
