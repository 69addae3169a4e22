/*
 * Exception with a fixed message for objects invalidated by a connection reset.
 */
using System;

namespace ZenveNo.InterfaceRemoteControl
{
    public class ObjectInvalidException : Exception
    {
        public ObjectInvalidException()
            : base("The object is no longer valid, because the connection have been reset.")
        {
        }
    }
}
