namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Status of an audiogram point, read by member name from an IaXml1 session file.
    /// </summary>
    public enum PointStatusEnum
    {
        ps_Unknown,
        ps_NotMeasureable,
        ps_NoResponse
    }
}
