namespace ZenveNo.GeneralSuiteAndModuleInterface
{
    /// <summary>
    /// The kind of speech table a print element shows.
    /// </summary>
    public enum TableType
    {
        WR,
        WR_US,
        SRT
    }
}
