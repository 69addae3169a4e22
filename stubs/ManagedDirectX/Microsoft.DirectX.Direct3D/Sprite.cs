// Stand-in for Managed DirectX's D3DX Microsoft.DirectX.Direct3D.Sprite. It needs a Device, which
// the stand-in never has, so part 034 never makes one.
using System;
using System.Drawing;

namespace Microsoft.DirectX.Direct3D
{
    public class Sprite : IDisposable
    {
        public Sprite(Device device)
        {
        }

        public void Begin(SpriteFlags flags)
        {
        }

        public void Draw2D(Texture srcTexture, Rectangle srcRectangle, SizeF destinationSize, PointF position, Color color)
        {
        }

        public void End()
        {
        }

        public void Dispose()
        {
        }
    }
}
