namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Stimulus of a channel, read by member name from an IaXml1 session file.
    /// </summary>
    public enum SignalTypeEnum
    {
        SignalTypeNone,
        st_Tone,
        st_Warble,
        st_NBN,
        st_SN,
        st_WN
    }
}
