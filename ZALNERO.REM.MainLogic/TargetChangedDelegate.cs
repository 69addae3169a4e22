namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The targets changed (prescription, audiogram, manual target).
    /// </summary>
    public delegate void TargetChangedDelegate();
}
