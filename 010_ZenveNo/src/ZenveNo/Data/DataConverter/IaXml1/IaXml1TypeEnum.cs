namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Measurement type of a tone or speech audiogram, read by member name from an IaXml1 session file.
    /// </summary>
    public enum IaXml1TypeEnum
    {
        IaUnknown,
        HL,
        HLmasked,
        MCL,
        MCLmasked,
        UCL,
        UCLmasked,
        SRT,
        SDS
    }
}
