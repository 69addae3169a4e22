namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Another fitting prescription was chosen for the session.
    /// </summary>
    public delegate void FittingPrescriptionChangedDelegate();
}
