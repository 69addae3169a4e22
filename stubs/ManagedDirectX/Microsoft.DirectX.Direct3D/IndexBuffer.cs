// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.IndexBuffer. It needs a Device, which
// the stand-in never has, so part 034 never makes one (it keeps the CPU index array only).
using System;

namespace Microsoft.DirectX.Direct3D
{
    public class IndexBuffer : IDisposable
    {
        public IndexBuffer(Type typeIndexType, int numberIndices, Device device, Usage usage, Pool pool)
        {
            Device = device;
        }

        public Device Device { get; private set; }
        public bool Disposed { get; private set; }

        public void SetData(object data, int lockAtOffset, LockFlags flags)
        {
        }

        public void Dispose()
        {
            Disposed = true;
        }
    }
}
