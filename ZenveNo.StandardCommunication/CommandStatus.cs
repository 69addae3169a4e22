namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// The bulk data a command carries besides its parameter block.
    /// </summary>
    public enum CommandStatus
    {
        NoBulk,
        BulkSent,
        BulkReceived
    }
}
