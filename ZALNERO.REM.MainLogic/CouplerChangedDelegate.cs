namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Curves are now measured in the coupler (true) or in the ear.
    /// </summary>
    public delegate void CouplerChangedDelegate(bool coupler);
}
