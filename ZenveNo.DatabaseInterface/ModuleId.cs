namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// Identifies the module a session belongs to. 0 is no module: callers use (ModuleId)0 as
    /// "no previous module".
    /// </summary>
    public enum ModuleId
    {
        AUD = 1,
        REM,
        HIT,
        VO,
        Hyb,
        AA,
        CS,
        FC,
        IEF,
        IM,
        LA,
        NA3,
        NC
    }
}
