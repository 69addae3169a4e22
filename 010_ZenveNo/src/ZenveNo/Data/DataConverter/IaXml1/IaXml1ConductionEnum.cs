namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Conduction of an audiogram, read by member name from an IaXml1 session file.
    /// </summary>
    public enum IaXml1ConductionEnum
    {
        IaUnknownConduction,
        AC,
        BC,
        FF,
        FF_BINARUAL
    }
}
