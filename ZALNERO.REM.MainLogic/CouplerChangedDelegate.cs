namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The RECD the coupler targets are computed with changed.
    /// </summary>
    public delegate void CouplerChangedDelegate();
}
