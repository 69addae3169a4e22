using System;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Thrown when the device reports that a command failed.
    /// </summary>
    public class CommandFailedException : Exception
    {
        public CommandFailedException()
        {
        }
    }
}
