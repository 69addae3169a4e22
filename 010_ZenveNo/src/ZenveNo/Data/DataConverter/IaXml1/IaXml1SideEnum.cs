namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Ear side of an audiogram or SISI test, read by member name from an IaXml1 session file.
    /// </summary>
    public enum IaXml1SideEnum
    {
        IaUnknownSide,
        Left,
        Right,
        Both
    }
}
