using System.Text;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// A log entry that waits in the logger queue and is handed to its loggers when taken out.
    /// </summary>
    public class LogEntry2 : LogEntry
    {
        private readonly bool eventsOnly;
        private readonly LoggerDelegate logger;

        public LogEntry2(long timeStamp, ushort commandId, string message, string commandLine, byte[] attachment, string attachmentFilename,
            bool eventsOnly, LoggerDelegate logger)
            : base(timeStamp, commandId, message, commandLine, attachment, attachmentFilename)
        {
            this.eventsOnly = eventsOnly;
            this.logger = logger;
        }

        /// <summary>
        /// Keeps the raw parameter block (null for none) and puts it in hex before the message;
        /// an event entry is marked "Event".
        /// </summary>
        public void GeneratePreBody(byte[] parameters8)
        {
            commandData = parameters8;
            StringBuilder text = new StringBuilder();
            if (eventsOnly)
                text.Append("Event ");
            if (parameters8 != null)
            {
                text.Append('[');
                for (int i = 0; i < parameters8.Length; i++)
                    text.Append(i == 0 ? "" : " ").Append(parameters8[i].ToString("X2"));
                text.Append("] ");
            }
            preBody = text.ToString();
        }

        /// <summary>
        /// Called when the entry leaves the queue: hands it to the loggers it was queued for.
        /// </summary>
        public void SetTime()
        {
            logger(this);
        }
    }
}
