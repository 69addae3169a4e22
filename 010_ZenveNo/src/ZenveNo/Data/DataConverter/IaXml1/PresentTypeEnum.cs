namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Presentation of a channel's signal, read by member name from an IaXml1 session file.
    /// </summary>
    public enum PresentTypeEnum
    {
        PresentTypeNone
    }
}
