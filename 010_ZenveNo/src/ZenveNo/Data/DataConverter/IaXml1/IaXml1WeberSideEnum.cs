namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Side a Weber tone was heard on, read by member name from an IaXml1 session file.
    /// </summary>
    public enum IaXml1WeberSideEnum
    {
        HeardLeft,
        HeardRight,
        HeardCenter
    }
}
