/*
 * Holds one public value inside a MarshalByRefObject so it is reached by reference across
 * application-domain boundaries.
 */
using System;

namespace ZenveNo.DatabaseInterface.Shell
{
    public class RemoteWrapper<T> : MarshalByRefObject
    {
        public T Value;

        public RemoteWrapper()
        {

        }

        public RemoteWrapper(T value)
        {
            Value = value;
        }

        /// <summary>
        /// Returning null gives the object an infinite remoting lease, so lease expiry never
        /// disconnects it.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
