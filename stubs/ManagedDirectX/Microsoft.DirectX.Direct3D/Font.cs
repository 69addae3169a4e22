// Stand-in for Managed DirectX's D3DX Microsoft.DirectX.Direct3D.Font (text drawn on a device). It
// needs a Device, which the stand-in never has, so part 034 never makes one.
using System;
using System.Drawing;

namespace Microsoft.DirectX.Direct3D
{
    public class Font : IDisposable
    {
        public Font(Device device, System.Drawing.Font font)
        {
        }

        public int DrawText(Sprite sprite, string text, Rectangle rect, DrawTextFormat format, Color color)
        {
            return 0;
        }

        public Rectangle MeasureString(Sprite sprite, string text, DrawTextFormat format, Color color)
        {
            return Rectangle.Empty;
        }

        public void Dispose()
        {
        }
    }
}
