namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A measurement ended (with or without a curve).
    /// </summary>
    public delegate void MeasurementEndedDelagate();
}
