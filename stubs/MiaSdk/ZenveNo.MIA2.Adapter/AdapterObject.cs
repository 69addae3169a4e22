// Stand-in for the shell SDK's adapter base class (ZenveNo.MIA2.Adapter.AdapterObject<T>): holds the
// older shell's object an adapter forwards to; an adapter may swap it.
using ZenveNo.Remoting;

namespace ZenveNo.MIA2.Adapter
{
    public abstract class AdapterObject<T> : EternalMarshalByRefObject
    {
        protected T mia1Object;

        protected AdapterObject(T mia1Object)
        {
            this.mia1Object = mia1Object;
        }
    }
}
