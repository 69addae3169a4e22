using System.Globalization;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// One entry of the communication log: a command, reply or event of a command id, with the raw
    /// parameter bytes and any bulk data as attachment.
    /// </summary>
    public class LogEntry
    {
        private readonly ushort commandId;
        private readonly string message;
        private readonly string commandLine;
        private readonly byte[] attachment;
        private readonly string attachmentFilename;
        protected long timeStamp;
        protected byte[] commandData;
        protected string preBody = "";

        protected LogEntry(long timeStamp, ushort commandId, string message, string commandLine, byte[] attachment, string attachmentFilename)
        {
            this.timeStamp = timeStamp;
            this.commandId = commandId;
            this.message = message;
            this.commandLine = commandLine;
            this.attachment = attachment;
            this.attachmentFilename = attachmentFilename;
        }

        public ushort CommandId
        {
            get { return commandId; }
        }

        /// <summary>
        /// The decoded command, reply or event text.
        /// </summary>
        public string Message
        {
            get { return message; }
        }

        /// <summary>
        /// The command as a script line; null for replies and events.
        /// </summary>
        public string CommandLine
        {
            get { return commandLine; }
        }

        public byte[] Attachment
        {
            get { return attachment; }
        }

        public string AttachmentFilename
        {
            get { return attachmentFilename; }
        }

        /// <summary>
        /// Milliseconds since logging started.
        /// </summary>
        public long TimeStamp
        {
            get { return timeStamp; }
        }

        /// <summary>
        /// The raw parameter block sent with the command; null when none was logged.
        /// </summary>
        public byte[] GetCommandData()
        {
            return commandData;
        }

        /// <summary>
        /// "time ms: command id, parameter bytes in hex if any, then the message", ending in a line
        /// break.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0,8} ms {1:X4} {2}{3}\r\n", timeStamp, commandId, preBody, message);
        }
    }
}
