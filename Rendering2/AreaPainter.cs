using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Rendering.Buffers;

namespace Rendering2
{
    /// <summary>
    /// Fills the area between a lower and an upper polyline as a triangle list, the lower points
    /// in one colour and the upper points in another, so the fill shades from one to the other.
    /// </summary>
    internal class AreaPainter : MeshBuffers
    {
        internal AreaPainter(Device device) : base(device)
        {
            primitiveType = PrimitiveType.TriangleList;
        }

        /// <summary>
        /// Builds the area between lower[i] and upper[i]; points beyond the shorter list are left
        /// out.
        /// </summary>
        internal void FillData(Vector3[] lower, Vector3[] upper, Color lowerColor, Color upperColor)
        {
            int count = System.Math.Min(lower.Length, upper.Length);
            int segments = count > 1 ? count - 1 : 0;
            lock (this)
            {
                EnsureVertexCapacity(segments > 0 ? count * 2 : 0);
                EnsureIndexCapacity(segments * 6);
                for (int i = 0; i < count && segments > 0; i++)
                {
                    vertices[i * 2] = new CustomVertex.PositionColored(lower[i], lowerColor.ToArgb());
                    vertices[i * 2 + 1] = new CustomVertex.PositionColored(upper[i], upperColor.ToArgb());
                }
                for (int i = 0; i < segments; i++)
                {
                    int v = i * 2;
                    int n = i * 6;
                    indices[n] = v;
                    indices[n + 1] = v + 1;
                    indices[n + 2] = v + 2;
                    indices[n + 3] = v + 1;
                    indices[n + 4] = v + 3;
                    indices[n + 5] = v + 2;
                }
                indexCount = segments * 6;
                primitiveCount = segments * 2;
            }
            UploadBuffers();
        }

        internal void Render(Graphics2.DrawingStrategy strategy)
        {
            lock (this)
            {
                if (vertices == null || vertices.Length == 0)
                    return;
                strategy.DrawVertexes(this);
            }
        }
    }
}
