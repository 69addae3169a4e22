// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.VertexBuffer. It needs a Device, which
// the stand-in never has, so part 034 never makes one (it keeps the CPU vertex array only).
using System;

namespace Microsoft.DirectX.Direct3D
{
    public class VertexBuffer : IDisposable
    {
        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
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
