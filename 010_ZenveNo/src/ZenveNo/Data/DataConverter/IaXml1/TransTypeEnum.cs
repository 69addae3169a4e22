namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Transducer of a channel, read by member name from an IaXml1 session file.
    /// </summary>
    public enum TransTypeEnum
    {
        TransTypeNone,
        tt_TDH39,
        tt_HDA200,
        tt_EARTONE3A,
        tt_B71
    }
}
