using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Rendering.Buffers;

namespace Rendering2
{
    /// <summary>
    /// Fills axis-parallel rectangles (bars, marker side areas) or a shadow polygon in one colour,
    /// as a triangle list: each rectangle is two triangles over its four corners.
    /// </summary>
    internal class BarPainter : MeshBuffers
    {
        private Color color;

        internal BarPainter(Device device) : base(device)
        {
            color = Color.Gray;
            primitiveType = PrimitiveType.TriangleList;
        }

        /// <summary>
        /// Fill colour; it also recolours what is already built.
        /// </summary>
        internal Color Color
        {
            get { return color; }
            set
            {
                color = value;
                lock (this)
                {
                    if (vertices == null)
                        return;
                    for (int i = 0; i < vertices.Length; i++)
                        vertices[i].Color = color.ToArgb();
                }
                UploadBuffers();
            }
        }

        /// <summary>
        /// One rectangle, given by two opposite corners.
        /// </summary>
        internal void DrawRectangle(Vector3 corner1, Vector3 corner2)
        {
            FillData(new[] { corner1 }, new[] { corner2 });
        }

        /// <summary>
        /// One rectangle for each pair corners1[i], corners2[i] of opposite corners.
        /// </summary>
        internal void FillData(Vector3[] corners1, Vector3[] corners2)
        {
            int count = System.Math.Min(corners1.Length, corners2.Length);
            lock (this)
            {
                EnsureVertexCapacity(count * 4);
                EnsureIndexCapacity(count * 6);
                int argb = color.ToArgb();
                for (int i = 0; i < count; i++)
                {
                    Vector3 a = corners1[i], b = corners2[i];
                    int v = i * 4;
                    vertices[v] = new CustomVertex.PositionColored(new Vector3(a.X, a.Y, 0), argb);
                    vertices[v + 1] = new CustomVertex.PositionColored(new Vector3(b.X, a.Y, 0), argb);
                    vertices[v + 2] = new CustomVertex.PositionColored(new Vector3(b.X, b.Y, 0), argb);
                    vertices[v + 3] = new CustomVertex.PositionColored(new Vector3(a.X, b.Y, 0), argb);
                    int n = i * 6;
                    indices[n] = v;
                    indices[n + 1] = v + 1;
                    indices[n + 2] = v + 2;
                    indices[n + 3] = v;
                    indices[n + 4] = v + 2;
                    indices[n + 5] = v + 3;
                }
                indexCount = count * 6;
                primitiveCount = count * 2;
            }
            UploadBuffers();
        }

        /// <summary>
        /// A shadow of an outline: the count outline vertices from start, moved right and down by
        /// size, filled as a fan around their middle.
        /// </summary>
        internal void FillShadow(CustomVertex.PositionColored[] outline, int start, int count, float size)
        {
            lock (this)
            {
                EnsureVertexCapacity(count + 1);
                EnsureIndexCapacity((count - 1) * 3);
                int argb = color.ToArgb();
                Vector3 centre = new Vector3();
                for (int i = 0; i < count; i++)
                {
                    Vector3 p = outline[start + i].Position + new Vector3(size, size, 0);
                    vertices[i + 1] = new CustomVertex.PositionColored(p, argb);
                    centre += p;
                }
                vertices[0] = new CustomVertex.PositionColored(centre * (1f / count), argb);
                for (int i = 0; i < count - 1; i++)
                {
                    indices[i * 3] = 0;
                    indices[i * 3 + 1] = (short)(i + 1);
                    indices[i * 3 + 2] = (short)(i + 2);
                }
                indexCount = (count - 1) * 3;
                primitiveCount = count - 1;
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

        internal void RenderRectangle(Graphics2.DrawingStrategy strategy)
        {
            Render(strategy);
        }
    }
}
