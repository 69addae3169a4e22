// Stand-in for the shell SDK's remoting base (ZenveNo.Remoting.EternalMarshalByRefObject): an object
// the shell reaches across application domains whose lease never expires.
using System;

namespace ZenveNo.Remoting
{
    public abstract class EternalMarshalByRefObject : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
