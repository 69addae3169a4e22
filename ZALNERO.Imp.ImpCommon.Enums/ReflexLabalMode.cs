namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// State of one reflex matrix cell.
    /// </summary>
    public enum ReflexLabalMode
    {
        NotFound,
        Ok,
        Problem
    }
}
