namespace ZenveNo.GeneralSuiteAndModuleInterface
{
    /// <summary>
    /// The market a protocol is made for. NotSpecified is -1, the value callers write as
    /// (RegionCode)(-1) for a protocol without a market.
    /// </summary>
    public enum RegionCode
    {
        NotSpecified = -1,
        AU = 0,
        DK,
        France,
        Germany,
        All,
        Spain,
        Sweden,
        UK,
        UserDefined,
        US,
        Europe,
        NorthAmerica,
        China
    }
}
