using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// Handler for a change of the current ear side; receives the new side.
    /// </summary>
    public delegate void EarSideChanged(EarSide side);
}
