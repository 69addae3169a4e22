namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// The single-frequency curve of a test logic has new values.
    /// </summary>
    public delegate void UpdateSingleFrequencyCurve();
}
