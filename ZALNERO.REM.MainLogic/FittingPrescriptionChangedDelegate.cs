namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Another fitting prescription, or one of its client values, was chosen for the session
    /// (the screens pass true).
    /// </summary>
    public delegate void FittingPrescriptionChangedDelegate(bool changed);
}
