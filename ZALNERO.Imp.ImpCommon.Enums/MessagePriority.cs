namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Priority of a reported message.
    /// </summary>
    public enum MessagePriority
    {
        Shutdown
    }
}
