using ZenveNo.ModuleControlInterface;

namespace ZALNERO.AUD.AUDLogic
{
    /// <summary>
    /// The AUD module's logic, as the suite's start creates it (part 001 ModuleCreator). It holds
    /// nothing yet; the AUD module's work fills it.
    /// </summary>
    public class MainLogic : IModule
    {
    }
}
