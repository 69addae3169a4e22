namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Low-cut filter of the reflex measurement.
    /// </summary>
    public enum LowCut
    {
        Off,
        Hz10,
        Level2
    }
}
