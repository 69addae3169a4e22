using System;
using System.Drawing;
using Microsoft.DirectX;
using Rendering.Bitmaps;
using Rendering.Buffers;
using Rendering.Direct3D;
using ZenveNo.MelleFen;

namespace Graphics2
{
    /// <summary>
    /// What a chart draws through: the Direct3D renderer (Direct3DRendering.DrawingStrategy) or
    /// the GDI+ one (GdiChartRenderer, also used for printing). Positions are screen pixels of the
    /// chart's client area.
    /// </summary>
    internal interface DrawingStrategy : IDisposable
    {
        /// <summary>
        /// Whether this renderer can draw now.
        /// </summary>
        bool CanRender { get; }

        /// <summary>
        /// Clips drawing to the coordinate rectangle (true) or to the client rectangle (false).
        /// </summary>
        bool Clipping { set; }

        Rectangle ClientRectangle { get; set; }

        Rectangle CoordinateRectangle { get; set; }

        /// <summary>
        /// Clears the background and draws the chart's contents.
        /// </summary>
        void Render(Chart chart);

        void DrawVertexes(MeshBuffers buffers);

        void DrawBitmap(BitmapHolder bitmap, Vector3 origin, Vector3 offset, double scale);

        void DrawLine(D3DLineWrapper line, Vector3[] points, Color color, LineStyle style);

        void DrawText(FontCacheEntry font, string text, ContentAlignment alignment, Rectangle bounds, Color color);

        /// <summary>
        /// The box the text takes, relative to its anchor point for the alignment.
        /// </summary>
        Rectangle MeasureString(FontCacheEntry font, string text, ContentAlignment alignment);

        void BeginSprite();

        void EndSprite();
    }
}
