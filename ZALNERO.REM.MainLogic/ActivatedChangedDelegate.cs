namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The module was shown or hidden by the suite.
    /// </summary>
    public delegate void ActivatedChangedDelegate(bool activated);
}
