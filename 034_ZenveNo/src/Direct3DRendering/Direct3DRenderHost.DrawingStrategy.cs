using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Rendering.Bitmaps;
using Rendering.Buffers;
using Rendering.Direct3D;
using ZenveNo.MelleFen;

namespace Direct3DRendering
{
    internal partial class Direct3DRenderHost
    {
        /// <summary>
        /// Draws a chart through the shared Direct3D host: the host sets up the device, the tiles and
        /// the transforms and calls the chart back to draw its contents here. It can render only while
        /// the host has a working device; otherwise the chart takes its GDI+ renderer.
        /// </summary>
        internal class DrawingStrategy : Graphics2.DrawingStrategy
        {
            private readonly Direct3DRenderHost host;
            private readonly Sprite sprite;
            private Rectangle clientRect;
            private Rectangle coordinateRect;
            private Rectangle viewport;

            internal DrawingStrategy(Direct3DRenderHost host, Sprite sprite)
            {
                this.host = host;
                this.sprite = sprite;
            }

            public bool CanRender
            {
                // Re-evaluated on every access, so a device that failed or went away since the
                // last frame is noticed before any drawing call.
                get { return host.Device() != null && sprite != null && !host.HasFailed() && host.IsReady(); }
            }

            public bool Clipping
            {
                set { host.ApplyScissor(value); }
            }

            public Rectangle ClientRectangle
            {
                get { return clientRect; }
                set
                {
                    clientRect = value;
                    // The back buffer grows with the largest chart; when it can't, the host tiles.
                    if (CanRender)
                        host.EnsureBackBufferSize(value);
                }
            }

            public Rectangle CoordinateRectangle
            {
                get { return coordinateRect; }
                set
                {
                    coordinateRect = value;
                    // The rectangle is stored either way; the scissor is set only while there is a
                    // working device.
                    if (CanRender)
                        host.SetScissorRect(value);
                }
            }

            /// <summary>
            /// The part of the chart the host draws now (the whole client area, or one tile).
            /// </summary>
            internal void SetViewport(Rectangle value)
            {
                // DrawBitmap and DrawLine subtract this origin from chart positions. E.g. a tile
                // at (512, 0) draws a point at (600, 40) at (88, 40) in the back buffer.
                viewport = value;
            }

            public void Render(Chart chart)
            {
                host.DrawChart(chart, this);
            }

            public void DrawVertexes(MeshBuffers buffers)
            {
                // Without a vertex buffer nothing is drawn; the index buffer is optional.
                if (buffers.GetVertexBuffer() == null)
                    return;
                Device device = host.Device();
                // The device is shared by every chart, so setting the vertex format, stream and
                // indices and drawing must not interleave with another thread's draw call.
                lock (device)
                {
                    device.VertexFormat = CustomVertex.PositionColored.Format;
                    device.SetStreamSource(0, buffers.GetVertexBuffer(), 0);
                    if (buffers.GetIndexBuffer() != null)
                    {
                        device.Indices = buffers.GetIndexBuffer();
                        // The vertex count passed is the length of the vertex array.
                        device.DrawIndexedPrimitives(buffers.GetPrimitiveType(), 0, 0, buffers.GetVertices().Length, 0, buffers.GetPrimitiveCount());
                    }
                    else
                        device.DrawPrimitives(buffers.GetPrimitiveType(), 0, buffers.GetPrimitiveCount());
                }
            }

            public void DrawBitmap(BitmapHolder bitmap, Vector3 origin, Vector3 offset, double scale)
            {
                Texture texture = bitmap.GetTexture();
                Image image = bitmap.GetImage();
                if (texture == null || image == null)
                    return;
                Vector3 pos = origin + offset;
                // The image is shrunk by the scale: a 100 x 40 image at scale 2 is drawn 50 x 20.
                SizeF size = new SizeF((float)(image.Width / scale), (float)(image.Height / scale));
                // The sprite draws in back-buffer pixels, so the position is moved into the tile.
                sprite.Draw2D(texture, Rectangle.Empty, size, new PointF(pos.X - viewport.X, pos.Y - viewport.Y), Color.White);
            }

            public void DrawLine(D3DLineWrapper line, Vector3[] points, Color color, LineStyle style)
            {
                // Nothing is drawn without a Direct3D line or for LineStyle.None.
                if (line == null || line.GetLine() == null || style == LineStyle.None)
                    return;
                Vector2[] screen = new Vector2[points.Length];
                for (int i = 0; i < points.Length; i++)
                    screen[i] = new Vector2(points[i].X - viewport.X, points[i].Y - viewport.Y);
                Line d3dLine = line.GetLine();
                d3dLine.Pattern = GetPattern(style);
                // Begin and End bracket every single draw.
                d3dLine.Begin();
                d3dLine.Draw(screen, color);
                d3dLine.End();
            }

            public void DrawText(FontCacheEntry font, string text, ContentAlignment alignment, Rectangle bounds, Color color)
            {
                if (font.GetDeviceFont() == null)
                    return;
                host.OffsetToViewport(ref bounds);
                font.GetDeviceFont().DrawText(sprite, text, bounds, GetFormat(alignment), color);
            }

            public Rectangle MeasureString(FontCacheEntry font, string text, ContentAlignment alignment)
            {
                // Empty or null text gives a 1 x 0 box at the anchor without touching the font.
                if (string.IsNullOrEmpty(text))
                    return new Rectangle(0, 0, 1, 0);
                Size size;
                // Without a device font, GDI measures, so text can be measured with no device.
                if (font.GetDeviceFont() != null)
                    size = font.GetDeviceFont().MeasureString(sprite, text, DrawTextFormat.NoClip, Color.Black).Size;
                else
                    size = System.Windows.Forms.TextRenderer.MeasureText(text, font.GetFont());
                // The box is placed around the anchor point as the alignment says, as on GDI+.
                Point pt = new Point();
                if (alignment == ContentAlignment.TopCenter || alignment == ContentAlignment.MiddleCenter || alignment == ContentAlignment.BottomCenter)
                    pt.X = -size.Width / 2;
                else if (alignment == ContentAlignment.TopRight || alignment == ContentAlignment.MiddleRight || alignment == ContentAlignment.BottomRight)
                    pt.X = -size.Width;
                if (alignment == ContentAlignment.MiddleLeft || alignment == ContentAlignment.MiddleCenter || alignment == ContentAlignment.MiddleRight)
                    pt.Y = -size.Height / 2;
                else if (alignment == ContentAlignment.BottomLeft || alignment == ContentAlignment.BottomCenter || alignment == ContentAlignment.BottomRight)
                    pt.Y = -size.Height;
                return new Rectangle(pt, size);
            }

            public void BeginSprite()
            {
                // The sprite may be null; Begin and End are then skipped. Alpha blending lets
                // transparent bitmap pixels show what is beneath.
                if (sprite != null)
                    sprite.Begin(SpriteFlags.AlphaBlend);
            }

            public void EndSprite()
            {
                if (sprite != null)
                    sprite.End();
            }

            public void Dispose()
            {
                // The host, its device and its sprite are shared by every chart and stay.
            }

            /// <summary>
            /// The pattern is a 32-bit mask; -1 sets every bit, a solid line. The other masks
            /// exceed int.MaxValue, hence unchecked.
            /// </summary>
            private static int GetPattern(LineStyle style)
            {
                switch (style)
                {
                    case LineStyle.Dashed:
                        return unchecked((int)0xF0F0F0F0);
                    case LineStyle.Dotted:
                        return unchecked((int)0x88888888);
                    case LineStyle.DashDotDotDash:
                        return unchecked((int)0xF888F888);
                    default:
                        return -1;
                }
            }

            private static DrawTextFormat GetFormat(ContentAlignment alignment)
            {
                // Text is never clipped; left and top alignment add no flag.
                DrawTextFormat format = DrawTextFormat.NoClip;
                switch (alignment)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        format |= DrawTextFormat.Center;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        format |= DrawTextFormat.Right;
                        break;
                }
                switch (alignment)
                {
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.MiddleRight:
                        format |= DrawTextFormat.VerticalCenter;
                        break;
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomRight:
                        format |= DrawTextFormat.Bottom;
                        break;
                }
                return format;
            }
        }
    }
}
