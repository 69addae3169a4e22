// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Surface (a back buffer part 034 sets
// as render target and then releases); it holds nothing.
using System;

namespace Microsoft.DirectX.Direct3D
{
    public class Surface : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
