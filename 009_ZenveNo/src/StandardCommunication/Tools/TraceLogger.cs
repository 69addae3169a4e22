/*
 * Writes communication log entries to System.Diagnostics.Trace, skipping any whose command id is
 * in an ignore list fixed at construction; defining TRACE here keeps the conditional Trace.Write
 * call compiled in whatever the build settings.
 */
#define TRACE
using System;
using System.Diagnostics;
using ZenveNo.StandardCommunication;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// A simple logger that writes the loggings to the trace log listener.
    /// </summary>
    public class TraceLogger
    {
        private LoggerDelegate logger;
        private ushort[] m_ignoreCommands;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TraceLogger(params ushort[] ignoreCommands)
        {
            m_ignoreCommands = ignoreCommands;
            // Created once, so Logger returns the same delegate instance on every read.
            logger = new LoggerDelegate(WriteLog);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteLog(LogEntry logEntry)
        {
            // With no ignore ids the array is empty, IndexOf returns -1, and every entry is
            // written.
            if (Array.IndexOf(m_ignoreCommands, logEntry.CommandId) < 0)
            {
                Trace.Write(logEntry);
            }
        }

        public LoggerDelegate Logger
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return logger;
            }
        }
    }
}
