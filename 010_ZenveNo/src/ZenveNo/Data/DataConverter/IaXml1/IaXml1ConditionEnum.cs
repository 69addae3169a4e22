namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Aided or unaided test condition, read by member name from an IaXml1 session file.
    /// </summary>
    public enum IaXml1ConditionEnum
    {
        IaUnknownCondition,
        IaUnAided,
        IaAided
    }
}
