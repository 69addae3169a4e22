namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// How a command id reaches the PC: not as an event, as a normal event (no reply), as a
    /// real-time event (the receiver's parameters are the reply) or as a broadcast event
    /// (acknowledged without a receiver).
    /// </summary>
    public enum EventType
    {
        NotEvent,
        NormalEvent,
        RealtimeEvent,
        BroadcastEvent
    }
}
