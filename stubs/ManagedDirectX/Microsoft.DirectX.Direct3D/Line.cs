// Stand-in for Managed DirectX's D3DX Microsoft.DirectX.Direct3D.Line. It needs a Device, which
// the stand-in never has, so part 034 never makes one (its line wrapper keeps only the width).
using System;
using System.Drawing;

namespace Microsoft.DirectX.Direct3D
{
    public class Line : IDisposable
    {
        public Line(Device device)
        {
        }

        public float PatternScale { get; set; }
        public bool Antialias { get; set; }
        public float Width { get; set; }
        public int Pattern { get; set; }

        public void Begin()
        {
        }

        public void Draw(Vector2[] vertexList, Color color)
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
