using ZenveNo.StandardCommunication.Tools;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Receives one entry of the communication log.
    /// </summary>
    public delegate void LoggerDelegate(LogEntry logEntry);
}
