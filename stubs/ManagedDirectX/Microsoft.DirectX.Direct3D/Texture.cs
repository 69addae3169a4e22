// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Texture (a bitmap on a device). It
// needs a Device, which the stand-in never has, so part 034 never makes one.
using System;
using System.Drawing;

namespace Microsoft.DirectX.Direct3D
{
    public class Texture : IDisposable
    {
        public Texture(Device device, Bitmap image, Usage usage, Pool pool)
        {
        }

        public void Dispose()
        {
        }
    }
}
