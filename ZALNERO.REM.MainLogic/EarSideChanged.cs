using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The ear measured changed.
    /// </summary>
    public delegate void EarSideChanged(EarSide earSide);
}
