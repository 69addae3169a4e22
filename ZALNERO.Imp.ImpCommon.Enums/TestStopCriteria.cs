namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// When an automatic reflex search stops.
    /// </summary>
    public enum TestStopCriteria
    {
        Automatic,
        Invalid,
        Normal,
        Robust,
        Sensitive,
        Very_Sensitive,
        StopTestAllLimiting
    }
}
