namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Output of a channel, read by member name from an IaXml1 session file.
    /// </summary>
    public enum SignalOutputEnum
    {
        SignalOutputNone
    }
}
