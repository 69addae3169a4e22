/*
 * Exception that carries a message, and optionally an inner cause, passing both unchanged to
 * ApplicationException.
 */
using System;

namespace ZenveNo.DatabaseInterface
{
    public class NoAvailableSpaceException : ApplicationException
    {
        public NoAvailableSpaceException(string message)
            : base(message)
        {
        }

        public NoAvailableSpaceException(string message, Exception inner)
            :base(message, inner)
        {
        }
    }
}
