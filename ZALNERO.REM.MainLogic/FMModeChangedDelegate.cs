using REMCommon;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The FM mode of a test changed.
    /// </summary>
    public delegate void FMModeChangedDelegate(FMMode mode);
}
