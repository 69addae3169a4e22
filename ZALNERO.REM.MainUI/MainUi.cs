using System.Windows.Forms;
using ZenveNo.ModuleControlInterface;

namespace ZALNERO.REM.MainUI
{
    /// <summary>
    /// The REM module's main view, as the suite's start creates it (part 001 ModuleUiCreator). It
    /// shows nothing yet; the REM module's work fills it.
    /// </summary>
    public class MainUi : UserControl, IModuleUi
    {
        private readonly IModule mainLogic;
        private readonly ISuiteUi suiteUi;

        public MainUi(IModule moduleLogic, ISuiteUi suiteUi)
        {
            this.mainLogic = moduleLogic;
            this.suiteUi = suiteUi;
        }
    }
}
