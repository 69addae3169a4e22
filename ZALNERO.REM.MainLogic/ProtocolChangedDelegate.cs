namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The current protocol was changed.
    /// </summary>
    public delegate void ProtocolChangedDelegate();
}
