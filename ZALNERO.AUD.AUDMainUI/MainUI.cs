using System.Windows.Forms;
using ZenveNo.ModuleControlInterface;

namespace ZALNERO.AUD.AUDMainUI
{
    /// <summary>
    /// The AUD module's main view, as the suite's start creates it (part 001 ModuleUiCreator). It
    /// shows nothing yet; the AUD module's work fills it.
    /// </summary>
    public class MainUI : UserControl, IModuleUi
    {
        private readonly ISuiteUi suiteUi;
        private readonly IModule mainLogic;

        public MainUI(ISuiteUi suiteUi, IModule moduleLogic)
        {
            this.suiteUi = suiteUi;
            this.mainLogic = moduleLogic;
        }
    }
}
