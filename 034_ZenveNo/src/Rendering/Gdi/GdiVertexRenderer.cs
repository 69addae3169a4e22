/*
 * Draws chart meshes, bitmaps, text and lines with GDI+ on top of GdiChartRenderer. Triangle
 * meshes become one GraphicsPath filled with a single solid colour, the vertex colour with the
 * lowest faintness score. Other primitive types go to the base renderer. Colours for text, lines
 * and solid brushes pass through BlendOverWhite before reaching the base class.
 */
namespace Rendering.Gdi
{
    using Charts.Rendering.Gdi;
    using Microsoft.DirectX;
    using Microsoft.DirectX.Direct3D;
    using Rendering.Buffers;
    using Rendering.Direct3D;
    using Rendering.Bitmaps;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal class GdiVertexRenderer : GdiChartRenderer
    {
        /// <summary>
        /// Anti-aliasing is turned off when a Graphics is supplied; a null Graphics goes to the
        /// base unchanged.
        /// </summary>
        public GdiVertexRenderer(Graphics e) : base(e)
        {
            if (e != null)
            {
                e.SmoothingMode = SmoothingMode.None;
            }
        }

        /// <summary>
        /// Every triangle shares one brush, so per-vertex colours are not blended. If the strongest
        /// colour is fully transparent, or there are no vertices, nothing is drawn.
        /// </summary>
        public override void DrawVertexes(MeshBuffers buffers)
        {
            PrimitiveType type = buffers.GetPrimitiveType();
            if ((type != PrimitiveType.TriangleList) && (type != PrimitiveType.TriangleStrip))
            {
                base.DrawVertexes(buffers);
                return;
            }
            CustomVertex.PositionColored[] vertices = buffers.GetVertices();
            int[] indices = buffers.GetIndices();
            Brush brush = this.FindStrongestBrush(vertices);
            if (brush == null)
            {
                return;
            }
            PointF[] points = this.ToPointFArray(vertices);
            using (GraphicsPath path = new GraphicsPath())
            {
                if (vertices != null)
                {
                    if (indices != null)
                    {
                        switch (buffers.GetPrimitiveType())
                        {
                            case PrimitiveType.TriangleList:
                                // Each group of three indices is one triangle: indices 0,1,2 then
                                // 3,4,5.
                                for (int num = 0; num < indices.Length; num += 3)
                                {
                                    this.AddTriangle(path, points, indices[num], indices[num + 1], indices[num + 2]);
                                }
                                break;

                            case PrimitiveType.TriangleStrip:
                                // A strip adds a triangle for every window of three consecutive
                                // indices, so 5 indices give triangles 0-1-2, 1-2-3 and 2-3-4.
                                for (int num2 = 0; num2 < (indices.Length - 2); num2 = num2 + 1)
                                {
                                    this.AddTriangle(path, points, indices[num2], indices[num2 + 1], indices[num2 + 2]);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Without indices, the vertices are taken in order under the same list and
                        // strip rules.
                        switch (buffers.GetPrimitiveType())
                        {
                            case PrimitiveType.TriangleList:
                                for (short num3 = 0; num3 < vertices.Length; num3 = (short)(num3 + 3))
                                {
                                    this.AddTriangle(path, points, num3, num3 + 1, num3 + 2);
                                }
                                break;

                            case PrimitiveType.TriangleStrip:
                                for (short num4 = 0; num4 < (vertices.Length - 2); num4 = (short)(num4 + 1))
                                {
                                    this.AddTriangle(path, points, num4, num4 + 1, num4 + 2);
                                }
                                break;
                        }
                    }
                }
                this.graphics.FillPath(brush, path);
            }
        }

        /// <summary>
        /// Draws the image at width/scale by height/scale, centred on where the full-size image
        /// would sit with its top-left corner at origin+offset. Example: a 100x60 image with scale
        /// 2 is drawn 50x30 at pt plus (25, 15). Any exception while drawing is swallowed, so the
        /// bitmap is just not drawn.
        /// </summary>
        public override void DrawBitmap(BitmapHolder bitmap, Vector3 origin, Vector3 offset, double scale)
        {
            Vector3 vector = origin + offset;
            Point pt = Point.Round(this.ToPointF(vector));
            try
            {
                Image image = bitmap.GetImage();
                float width = (float) (bitmap.GetImage().Width / scale);
                float height = (float) (bitmap.GetImage().Height / scale);
                float halfWidth = (float) (bitmap.GetImage().Width / 2.0);
                float halfHeight = (float) (bitmap.GetImage().Height / 2.0);
                this.graphics.DrawImage(image, pt.X + (halfWidth - (width / 2f)), pt.Y + (halfHeight - (height / 2f)), width, height);
            }
            catch (Exception)
            {
            }
        }

        public override void DrawText(FontCacheEntry font, string text, ContentAlignment alignment, Rectangle bounds, Color color)
        {
            base.DrawText(font, text, alignment, bounds, BlendOverWhite(color));
        }

        public override void DrawLine(D3DLineWrapper line, Vector3[] points, Color color, ZenveNo.MelleFen.LineStyle style)
        {
            base.DrawLine(line, points, BlendOverWhite(color), style);
        }

        protected override void DrawLine(PointF[] points, int from, int to, Color color)
        {
            base.DrawLine(points, from, to, BlendOverWhite(color));
        }

        /// <summary>
        /// Uses the less faint of the first and third vertex colours, and ties keep the first. A
        /// fully transparent result gives no brush.
        /// </summary>
        protected override Brush FindBrush(CustomVertex.PositionColored first, CustomVertex.PositionColored second, CustomVertex.PositionColored third)
        {
            Color argb = Color.FromArgb(first.Color);
            Color c = Color.FromArgb(third.Color);
            if (GetFaintness(argb) > GetFaintness(c))
            {
                argb = c;
            }
            if (argb.A == 0)
            {
                return null;
            }
            return this.FindSolidBrush(argb);
        }

        protected override Brush FindSolidBrush(Color color)
        {
            return base.FindSolidBrush(BlendOverWhite(color));
        }

        /// <summary>
        /// Picks the first vertex colour with the lowest faintness, since the start at
        /// float.MaxValue lets the first vertex win at once. An empty array leaves
        /// Color.Transparent and returns null.
        /// </summary>
        private Brush FindStrongestBrush(CustomVertex.PositionColored[] vertices)
        {
            if (vertices != null)
            {
                float maxValue = float.MaxValue;
                Color transparent = Color.Transparent;
                foreach (CustomVertex.PositionColored colored in vertices)
                {
                    Color argb = Color.FromArgb(colored.Color);
                    float faintness = GetFaintness(argb);

                    if (maxValue > faintness)
                    {
                        maxValue = faintness;
                        transparent = argb;
                    }
                }
                if (transparent.A == 0)
                {
                    return null;
                }
                return this.FindSolidBrush(transparent);
            }
            return null;
        }

        /// <summary>
        /// The score runs from 0 to 191.25. It is 0 for any fully opaque colour or for black, and
        /// highest for fully transparent white: 255*765/1020.
        /// </summary>
        private static float GetFaintness(Color color)
        {
            return (255 - color.A) * (color.R + color.G + color.B) / 1020f;
        }

        /// <summary>
        /// Each triangle is added to the shared path as its own closed polygon.
        /// </summary>
        private void AddTriangle(GraphicsPath path, PointF[] points, int first, int second, int third)
        {
            path.AddPolygon(new PointF[] { points[first], points[second], points[third] });
        }
    }
}
