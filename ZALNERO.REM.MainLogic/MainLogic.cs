using ZenveNo.ModuleControlInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The REM module's logic, as the suite's start creates it (part 001 ModuleCreator). It holds
    /// nothing yet; the REM module's work fills it.
    /// </summary>
    public class MainLogic : IModule
    {
    }
}
