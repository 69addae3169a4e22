namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Word list set of a speech audiogram, read by member name from an IaXml1 session file.
    /// </summary>
    public enum IaXml1HistoryEnum
    {
        IaNone,
        IaSet0,
        IaSet1,
        IaSet2
    }
}
