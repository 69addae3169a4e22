using System.IO;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Receives a device event no receiver is set for; returns whether the event is acknowledged.
    /// </summary>
    public delegate bool UnknownEventDelegate(ushort command, ref Parameters parameters, Stream data, int dataLength);
}
