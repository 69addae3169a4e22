using System;

namespace ZenveNo.Logic.Tools
{
    /// <summary> Formats an exception for a trace or log line. </summary>
    public static class ErrorLogger
    {
        /// <summary> The exception's type, message, stack trace and inner exceptions. </summary>
        public static string GetError(Exception exception)
        {
            return exception.ToString();
        }

        /// <summary> The message on its own line, followed by GetError(exception). </summary>
        public static string GetError(string message, Exception exception)
        {
            return message + Environment.NewLine + GetError(exception);
        }
    }
}
