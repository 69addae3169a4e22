namespace ZALNERO.Imp.ImpCommon
{
    using System.Diagnostics;
    using ZALNERO.Imp.ImpCommon.Enums;

    /// <summary>
    /// The module's one message sink: reported messages go to the trace output.
    /// </summary>
    public class MessageHandler
    {
        private static readonly MessageHandler instance = new MessageHandler();

        private MessageHandler()
        {
        }

        public static MessageHandler Instance()
        {
            return instance;
        }

        /// <summary>
        /// Reports a message with its priority; sender may be null.
        /// </summary>
        public void Report(string message, MessagePriority priority, object sender)
        {
            Trace.WriteLine(priority + ": " + message);
        }
    }
}
