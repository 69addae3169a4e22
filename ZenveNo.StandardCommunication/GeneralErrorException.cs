using System;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Thrown when a device or transfer fails without a more specific error.
    /// </summary>
    public class GeneralErrorException : Exception
    {
        public GeneralErrorException(string message)
            : base(message)
        {
        }
    }
}
