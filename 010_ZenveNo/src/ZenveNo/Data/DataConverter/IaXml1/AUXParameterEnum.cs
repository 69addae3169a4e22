namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Auxiliary parameter of a channel, read by member name from an IaXml1 session file.
    /// </summary>
    public enum AUXParameterEnum
    {
        AUXParameterNone
    }
}
