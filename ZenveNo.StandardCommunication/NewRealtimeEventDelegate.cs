using System.IO;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Receives a real-time device event; what the receiver leaves in the parameters is the reply.
    /// </summary>
    public delegate void NewRealtimeEventDelegate(ushort command, ref Parameters parameters, Stream data, int dataLength);
}
