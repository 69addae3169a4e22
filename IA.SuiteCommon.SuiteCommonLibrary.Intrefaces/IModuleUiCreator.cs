using ZenveNo.DatabaseInterface;
using ZenveNo.ModuleControlInterface;

namespace IA.SuiteCommon.SuiteCommonLibrary.Intrefaces
{
    /// <summary>
    /// Creates the user interface of a module around the module logic the suite holds.
    /// </summary>
    public interface IModuleUiCreator
    {
        IModuleUi CreateModuleUi(ModuleId moduleId, ISuiteLogic suiteLogic, ISuiteUi suiteUi);
    }
}
