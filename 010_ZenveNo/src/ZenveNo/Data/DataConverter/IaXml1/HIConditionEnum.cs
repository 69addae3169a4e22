namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Hearing instrument condition of a channel, read by member name from an IaXml1 session file.
    /// </summary>
    public enum HIConditionEnum
    {
        HIConditionNone
    }
}
