using ZenveNo.DatabaseInterface;
using ZenveNo.ModuleControlInterface;

namespace IA.SuiteCommon.SuiteCommonLibrary.Intrefaces
{
    /// <summary>
    /// Creates the logic of a module.
    /// </summary>
    public interface IModuleCreator
    {
        IModule CreateModule(ModuleId moduleId, string dataPath);
    }
}
