using System.IO;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Receives a device event; the parameters are the event's copy, so the receiver gives no reply.
    /// </summary>
    public delegate void NewEventDelegate(ushort command, Parameters parameters, Stream data, int dataLength);
}
