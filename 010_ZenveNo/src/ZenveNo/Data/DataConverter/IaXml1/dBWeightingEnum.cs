namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Level weighting of a channel, read by member name from an IaXml1 session file.
    /// </summary>
    public enum dBWeightingEnum
    {
        dBWeightingNone
    }
}
