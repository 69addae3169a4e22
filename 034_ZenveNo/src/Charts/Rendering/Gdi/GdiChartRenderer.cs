/*
 * Paints charts with GDI+ onto a supplied Graphics by implementing the drawing-strategy calls that
 * Render hands to the chart's RenderContents. Vertex buffers built for Direct3D become 2D points
 * by dropping Z, and are drawn as separate line segments or as filled triangles, solid or with a
 * two-color gradient. One solid brush and one pen are reused and retuned for each call, while
 * gradient brushes are kept in a list until Dispose. ClientRectangle and CoordinateRectangle
 * should be set before Render or Clipping is used, and Dispose releases the GDI objects and
 * restores the Graphics state that the constructor saved.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using ZenveNo.MelleFen;
using Rendering.Buffers;
using Rendering.Direct3D;
using Rendering.Bitmaps;
namespace Charts.Rendering.Gdi
{
    #region GdiChartRenderer
    /// <summary>
    /// Every drawing call wraps its GDI+ work in a catch-all, so a primitive that fails to draw is
    /// skipped and rendering goes on with the next one.
    /// </summary>
    internal class GdiChartRenderer : Graphics2.DrawingStrategy, IDisposable
    {
        #region Static field
        //  dash
        protected internal static readonly System.Single[] DashedPattern;
        /// <summary>
        /// Dash patterns are set in the static constructor; GDI+ treats their entries as multiples
        /// of the pen width, alternating dash and gap lengths.
        /// </summary>
        protected internal static readonly System.Single[] DottedPattern;
        protected internal static readonly System.Single[] DashDotDotDashPattern;
        #endregion

        #region Fields
        //  parametata
        protected System.Drawing.Graphics graphics;

        //  client parameter
        private Chart chart;
        /// <summary>
        /// Holds the gradient brushes that FindBrush creates for two-colored triangles; they are
        /// only disposed in Dispose, so the list grows with each such triangle drawn.
        /// </summary>
        private List<Brush> brushes = new List<Brush>();
        /// <summary>
        /// Shared brush returned by FindSolidBrush; its color is overwritten on each request, so a
        /// caller must use it before asking for another solid brush.
        /// </summary>
        private SolidBrush brush = new SolidBrush(Color.Transparent);
        /// <summary>
        /// Shared pen returned by FindPen, retuned for color, width and dash style on each request.
        /// </summary>
        private System.Drawing.Pen pen = new System.Drawing.Pen(Color.Transparent);
        private Rectangle clientRect;
        private Rectangle coordinateRect;
        /// <summary>
        /// Clip area used when Clipping is on; it is the coordinate rectangle grown by one pixel
        /// where the client area allows.
        /// </summary>
        private Rectangle coordinateDrawingRect;
        /// <summary>
        /// Graphics state saved by the constructor and restored in Dispose, which undoes the
        /// smoothing mode and clip changes made here.
        /// </summary>
        private GraphicsState state;
        #endregion

        //  Design
        //------------------------------------------------------------------------
        public GdiChartRenderer(System.Drawing.Graphics g)
        {
            // A null Graphics is accepted: CanRender then reports false and MeasureString falls
            // back to TextRenderer.
            this.graphics = g;
            if (g != null)
            {
                // Saved before smoothing is changed, so Dispose can put the caller's settings
                // back.
                state = g.Save();
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            }
        }


        //  Access to measureVariable
        //------------------------------------------------------------------------
        public bool CanRender
        {
            get { return (graphics != null); }
        }


        //  Access for Draw
        //------------------------------------------------------------------------
        /// <summary>
        /// draw Chart
        /// </summary>
        /// <param name="chart">Chart</param>
        public void Render(Chart chart)
        {
            this.chart = chart;

            // Inflate(1, 1) grows each side by one pixel, so a 400x300 client area is filled as
            // 402x302 starting at (-1, -1), leaving no unpainted edge line.
            Rectangle drawRect = clientRect;
            drawRect.Inflate(1, 1);
            {
                // The background is made opaque by compositing it over white, so a translucent
                // back color does not let what was on the surface show through.
                Brush bgBrush = this.FindSolidBrush(BlendOverWhite(chart.BackColor));
                try
                {
                    this.graphics.FillRectangle(bgBrush,
                                drawRect);
                }
                catch (Exception)
                { }
            }
            

            // The background must be filled before the contents are handed over, or it would paint
            // over them.
            chart.RenderContents(this);
        }

        //  Access for Access to Attribute
        //------------------------------------------------------------------------
        public bool Clipping
        {
            set
            { 
                // Any exception from setting the clip is swallowed, leaving the previous clip in
                // force.
                try
                {
                    if (value)
                    {
                        // Clipping on limits drawing to the plot area; off lets it reach the whole
                        // client area.
                        this.graphics.Clip = new Region(this.coordinateDrawingRect);
                    }
                    else
                    {
                        this.graphics.Clip = new Region(this.clientRect);
                    }
                }
                catch (Exception)
                { }
            }
        }

        public Rectangle ClientRectangle
        {
            get { return this.clientRect; }
            set
            {
                this.clientRect = value;
            }
        }

        public Rectangle CoordinateRectangle
        {
            get { return this.coordinateRect; }
            set
            {
                // The reported rectangle stays as given; only the clip copy below is enlarged.
                this.coordinateRect = value;
                this.coordinateDrawingRect = value;

                // A region covers from X up to but not including X + Width, so a line drawn
                // exactly on the right edge of the plot area would be clipped; one extra pixel
                // keeps it visible. For a 400-wide client and a 380-wide plot area the clip
                // becomes 381 wide, but it is not grown once it reaches the client width.
                if (this.coordinateDrawingRect.Width < this.clientRect.Width)
                {
                    ++this.coordinateDrawingRect.Width;
                }
                if (this.coordinateDrawingRect.Height < this.clientRect.Height)
                {
                    ++this.coordinateDrawingRect.Height;
                }
            }
        }

        //  Access to Drawing Method
        //------------------------------------------------------------------------
        public virtual void DrawVertexes(MeshBuffers iaVR)
        {
            // Vertex X and Y are used directly as pixel coordinates; Z plays no part in GDI
            // drawing.
            CustomVertex.PositionColored[] cpc = iaVR.GetVertices();
            int[] indexes = iaVR.GetIndices();

            if (cpc == null) return;

            //  draw
            if (indexes != null)
            {
                switch (iaVR.GetPrimitiveType())
                {
                    case PrimitiveType.LineList:
                        {
                            // All vertices are converted once so each index pair can look its
                            // points up without converting again.
                            System.Drawing.PointF[] pts = this.ToPointFArray(cpc);
                            // Every segment of the buffer is drawn in the color of its first
                            // vertex; other vertex colors are ignored.
                            Color color = Color.FromArgb(cpc[0].Color);
                            // Indexes are read in pairs, so the index count must be even.
                            for (int i = 0; i < indexes.Length; i += 2)
                            {
                                this.DrawLine(pts, indexes[i], indexes[i + 1], color);
                            }
                            break;
                        }
                    case PrimitiveType.LineStrip:
                        {
                            throw new NotSupportedException();
                        }
                    case PrimitiveType.TriangleList:
                        {
                            // Indices are taken three at a time; each group is one independent
                            // triangle.
                            for (int i = 0; i < indexes.Length; i += 3)
                            {
                                this.DrawTriangle(cpc,
                                                    indexes[i],
                                                    indexes[i + 1],
                                                    indexes[i + 2]);
                            }
                            break;
                        }
                    case PrimitiveType.TriangleStrip:
                        {
                            // A strip reuses the last two indices of each triangle: with 5 indices
                            // the triangles are (0,1,2), (1,2,3) and (2,3,4), so n indices give n
                            // - 2 triangles. Winding order does not matter because FillPolygon
                            // fills either way.
                            for (int i = 0; i < indexes.Length - 2; ++i)
                            {
                                DrawTriangle(cpc,
                                                indexes[i],
                                                indexes[i + 1],
                                                indexes[i + 2]);
                            }
                            break;
                        }
                    default:
                        {
                            // Primitive types other than the four handled above are rejected with
                            // a message built from resource strings around the type.
                            throw new ArgumentException(Resource.IaWin32 + iaVR.GetPrimitiveType() + Resource.IaWin32VertexIndexedPositionColoredUnknownPrimitive);
                        }
                }
            }
            else
            {
                switch (iaVR.GetPrimitiveType())
                {
                    case PrimitiveType.LineList:
                        {
                            // Without indices, consecutive vertices are paired directly: vertices
                            // 0 and 1 form the first segment, 2 and 3 the second, and so on.
                            PointF[] pts = this.ToPointFArray(cpc);
                            Color color = Color.FromArgb(cpc[0].Color);
                            for (short i = 0; i < cpc.Length; i += 2)
                            {
                                this.DrawLine(pts, i, (short)(i + 1), color);
                            }
                            break;
                        }
                    case PrimitiveType.LineStrip:
                        {
                            throw new NotSupportedException();
                        }
                    case PrimitiveType.TriangleList:
                        {
                            // Without indices each run of three consecutive vertices is one
                            // triangle.
                            for (short i = 0; i < cpc.Length; i += 3)
                            {
                                this.DrawTriangle(cpc,
                                                    i,
                                                    i + 1,
                                                    i + 2);
                            }
                            break;
                        }
                    case PrimitiveType.TriangleStrip:
                        {
                            // Sliding window over the vertices as in the indexed strip case,
                            // giving Length - 2 triangles.
                            for (short i = 0; i < cpc.Length - 2; ++i)
                            {
                                this.DrawTriangle(cpc,
                                                    i,
                                                    i + 1,
                                                    i + 2);
                            }
                            break;
                        }
                    default:
                        {
                            throw new ArgumentException(Resource.IaWin32 + iaVR.GetPrimitiveType() + Resource.IaWin32VertexPositionColoredUnknownPrimitive);
                        }
                }
            }
        }

        /// <summary>
        /// Draw Bitmap
        /// </summary>
        /// <param name="texture">image</param>
        /// <param name="rectangle">current rectangle</param>
        /// <param name="vector">current vector</param>
        /// <param name="val">scale</param>
        public virtual void DrawBitmap(BitmapHolder texture, Vector3 rectangle, Vector3 vector, double val)
        {
            // The image's top-left corner is placed at the sum of the two vectors, rounded to the
            // nearest whole pixel.
            Vector3 pos = rectangle + vector;
            System.Drawing.Point point = System.Drawing.Point.Round(this.ToPointF(pos));
            try
            {
                // Drawn at the image's own size; the scale argument is not applied here.
                this.graphics.DrawImageUnscaled(texture.GetImage(), point);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sprite batching has nothing to do here, since each GDI call paints directly.
        /// </summary>
        public void BeginSprite()
        {
        }

        public System.Drawing.Rectangle MeasureString(FontCacheEntry font, string text, ContentAlignment align)
        {
            // Empty text measures as 1 wide and 0 high at the origin, without touching the font or
            // Graphics.
            if (String.IsNullOrEmpty(text))
            {
                return new System.Drawing.Rectangle(0, 0, 1, 0);
            }
            else if (text == @":")
            {
                // A lone colon gets a fixed 5x17 size rather than a measured one.
                return new System.Drawing.Rectangle(0, 0, 5, 17);
            }
            
            // NoWrap keeps the text on one line and NoClip stops GDI+ from cutting the measured
            // extent, matching how DrawText lays text out.
            System.Drawing.StringFormat format = new System.Drawing.StringFormat(
                        StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            format.Alignment = Convert(align);
            format.LineAlignment = Convert2(align);
            System.Drawing.Size textSize;

            #region  text size
            if (graphics == null)
            {
                // With no Graphics, TextRenderer measures with GDI text metrics instead, so sizes
                // can differ slightly from the Graphics path.
                textSize = TextRenderer.MeasureText(text, font.GetFont());

                
            }
            else
            {
                textSize = System.Drawing.Size.Round(
                                graphics.MeasureString(text, font.GetFont(),
                                        0, format)
                                        );    
            }
            // One pixel is added to the measured width on both paths.
            textSize.Width += 1;
            #endregion

            // The returned rectangle is placed relative to an anchor at (0, 0) chosen by the
            // alignment; for BottomRight and a 40x15 size it starts at (-40, -15).
            System.Drawing.Point pt = this.GetStringDrawLocation(align, textSize);
            return new System.Drawing.Rectangle(pt, textSize);
        }

        /// <summary>
        /// draw Text
        /// </summary>
        /// <param name="font">font</param>
        /// <param name="text">text</param>
        /// <param name="align">align</param>
        /// <param name="rectangle">rectangle</param>
        /// <param name="color">color</param>
        public virtual void DrawText(FontCacheEntry font, string text, ContentAlignment align, System.Drawing.Rectangle rectangle, System.Drawing.Color color)
        {
            // Uses the shared solid brush, so its color stays set to this text color until the
            // next solid fill.
            System.Drawing.Brush brush = this.FindSolidBrush(color);
            System.Drawing.StringFormat format = new System.Drawing.StringFormat(
                StringFormatFlags.NoWrap
                );
            // Horizontal placement in the rectangle comes from the column of the alignment,
            // vertical placement from its row.
            format.Alignment = Convert(align);
            format.LineAlignment = Convert2(align);
           
            #region To Draw
            try
            {
                this.graphics.DrawString(text,
                                    font.GetFont(),
                                    brush,
                                    rectangle,
                                    format);
            }
            catch (Exception)
            { }
            #endregion
        }

        public void EndSprite()
        {

        }

        public virtual void DrawLine(D3DLineWrapper drawnLine, Vector3[] positions, Color color, LineStyle style)
        {
            // A line of style None (grid lines or curves without a line) is not drawn.
            if (style == LineStyle.None)
            {
                return;
            }

            // Points whose X is infinite are dropped and the rest joined as one polyline, so
            // positions at X = 10, infinity and 30 give a single segment from 10 to 30 rather than
            // a gap.
            List<System.Drawing.PointF> pts = new List<System.Drawing.PointF>(positions.Length);
            for (int i = 0; i < positions.Length; ++i)
            {
                PointF point = ToPointF(positions[i]);
                if (!Single.IsInfinity(point.X))
                {
                    pts.Add(point);
                }
            }
            // Width comes from the line wrapper, and the dash style from the line style; Convert
            // throws NotSupportedException for a style it does not map.
            System.Drawing.Pen pen = this.FindPen(color, drawnLine.GetWidth(), style);
            try
            {
                // Any exception while drawing, for instance from too few remaining points, is
                // swallowed and the line is skipped.
                this.graphics.DrawLines(pen, pts.ToArray());
            }
            catch (Exception)
            { }
        }
        //  Access to Draw in fact
        //------------------------------------------------------------------------
        protected virtual void DrawLine(System.Drawing.PointF[] pts, int index1, int index2, Color color)
        {
            
            try
            {
                if (pts != null)
                {
                    // A start point with X or Y equal to Int32.MinValue marks a vertex that should
                    // not be drawn, and its segment is skipped.
                    if (pts[index1].X == Int32.MinValue || pts[index1].Y == Int32.MinValue)
                    {
                        return;
                    }
                }
                // Indexed segments are always drawn one pixel wide and solid.
                this.graphics.DrawLine(this.FindPen(color, 1, LineStyle.Continuous), pts[index1], pts[index2]);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Expects the vertices as OrderTriangleByColor leaves them: v1 holds the odd color and v2
        /// and v3 share the other, so comparing v1 with v2 tells whether the triangle has one color
        /// or two.
        /// </summary>
        protected virtual Brush FindBrush(CustomVertex.PositionColored v1, CustomVertex.PositionColored v2, CustomVertex.PositionColored v3)
        {
            if (v1.Color == v2.Color)
            {
                return this.FindSolidBrush(Color.FromArgb(v1.Color));
            }
            else
            {
                PointF pt1 = this.ToPointF(v1);
                // The gradient runs from v1 to the foot of the perpendicular from v1 onto edge
                // v2-v3, so color changes across the triangle's height and stays constant along
                // that edge.
                PointF centerPoint = this.ToPointF(this.CalculateCenterPoint(v1.Position, v2.Position, v3.Position));

                Single 
                    deltaX1 = Math.Abs(pt1.X - centerPoint.X),
                    deltaY1 = Math.Abs(pt1.Y - centerPoint.Y);
                Color color1 = Color.FromArgb(v1.Color);
                Color color2 = Color.FromArgb(v2.Color);
                // When v1 lies within a pixel of that foot the triangle is too flat for a
                // gradient, and it is filled with the shared edge color instead.
                if ((deltaX1 < 1.0F) && (deltaY1 < 1.0F))
                {
                    return FindSolidBrush(color2);
                }
                Brush brush = new LinearGradientBrush(
                                                    pt1,
                                                    centerPoint,
                                                    color1,
                                                    color2);
                // Kept so Dispose can release it; gradient brushes are not reused between
                // triangles.
                this.brushes.Add(brush);
                return brush;
            }
        }

        /// <summary>
        /// Reorders by swapping so the vertex whose color differs ends up in v1, with the two
        /// same-colored vertices in v2 and v3. For colors (A, A, B) v1 and v3 are swapped to give
        /// (B, A, A); for (A, B, A) v1 and v2 are swapped to give (B, A, A).
        /// </summary>
        protected void OrderTriangleByColor(ref CustomVertex.PositionColored v1, ref CustomVertex.PositionColored v2, ref CustomVertex.PositionColored v3)
        {
            // A one-colored triangle also takes this branch; the swap then changes nothing about
            // its fill.
            if (v1.Color == v2.Color)
            {
                SortInverse(ref v1, ref v3);
            }
            else if (v1.Color == v3.Color)
            {
                SortInverse(ref v1, ref v2);
            }
            else if (v2.Color == v3.Color)
            {
                // v1 already holds the odd color.
                return;
            }
            else
            {
                // Triangles with three different colors are not supported and raise
                // ArgumentException.
                throw new ArgumentException();
            }
        }

        protected virtual Brush FindSolidBrush(Color color)
        {
            try
            {
                // The one shared brush is recolored instead of creating a brush per call.
                this.brush.Color = color;
            }
            catch(ArgumentException)
            {
                // If recoloring raises ArgumentException the brush is replaced by a new one of the
                // requested color, so the field stays usable.
                this.brush.Dispose();
                this.brush = new SolidBrush(color);
            }
            return this.brush;

        }

        protected PointF ToPointF(Vector3 point)
        {
            return new PointF(point.X, point.Y);
        }

        protected PointF ToPointF(CustomVertex.PositionColored v)
        {
            return new PointF(v.X, v.Y);
        }

        /// <summary>
        /// Composites a translucent color over white and returns the result fully opaque.
        /// </summary>
        protected static Color BlendOverWhite(Color color)
        {
            if(color.A == 255) return color;

            // Fraction of white that shows through; alpha 128 gives 127 / 255, about 0.498, and
            // alpha 0 gives 1, which yields pure white.
            Double transparency = (255-color.A) / 255.0;
            Int32 R = ConvertToInt32(transparency, color.R);
            Int32 G = ConvertToInt32(transparency, color.G);
            Int32 B = ConvertToInt32(transparency, color.B);
            return Color.FromArgb(R, G, B);
        }

        private void DrawTriangle(CustomVertex.PositionColored[] cpc, int i1, int i2, int i3)
        {
            CustomVertex.PositionColored v1 = cpc[i1];
            CustomVertex.PositionColored v2 = cpc[i2];
            CustomVertex.PositionColored v3 = cpc[i3];

            //  PositionColored, Brushes
            OrderTriangleByColor(ref v1, ref v2, ref v3);
            // Ordering must come before FindBrush, which relies on v1 carrying the odd color.
            Brush brush = FindBrush(v1, v2, v3);

            if (brush != null)
            {
                // The filled polygon uses the reordered vertices; since they are the same three
                // points, the shape filled is unchanged.
                PointF[] pts = new PointF[] { ToPointF(v1), ToPointF(v2), ToPointF(v3) };

                try
                {
                    this.graphics.FillPolygon(brush, pts);
                }
                catch (Exception)
                { }
            }
            return;
        }

        /// <summary>
        /// Swaps two vertices in place; used only to move the odd-colored vertex into the first
        /// slot.
        /// </summary>
        private static void SortInverse(ref CustomVertex.PositionColored v1, ref CustomVertex.PositionColored v2)
        {
            CustomVertex.PositionColored temp;
            temp = v1;
            v1 = v2;
            v2 = temp;
        }

        private Pen FindPen(Color color, Single width, LineStyle lineStyle)
        {
            Single[] dashPattern;
            // The dash pattern is null for solid lines, which leaves the pen's pattern untouched.
            DashStyle dashStyle = Convert(lineStyle, out dashPattern);

           
            try
            {
                // Each property is only assigned when it differs, so repeated requests for the
                // same line look cost no GDI+ calls.
                if (this.pen.Color != color)
                {
                    this.pen.Color = color;
                }
                if (this.pen.Width != width)
                {
                    this.pen.Width = width;
                }
                if (this.pen.DashStyle != dashStyle)
                {
                    this.pen.DashStyle = dashStyle;
                    // The pattern is only reassigned when the dash style changes; a solid style
                    // leaves any earlier pattern in place.
                    if(dashPattern != null)
                    {
                        this.pen.DashPattern = dashPattern;
                    }
                }
            }
            catch(ArgumentException)
            {
                // If retuning raises ArgumentException the pen is rebuilt from scratch with all
                // three requested settings.
                this.pen.Dispose();
                this.pen = new Pen(color, width);
                this.pen.DashStyle = dashStyle;
                if (dashPattern != null)
                {
                    this.pen.DashPattern = dashPattern;
                }
            }
            return this.pen;
        }

        private DashStyle Convert(LineStyle lineStyle, out Single[] dashPattern)
        {
            switch (lineStyle)
            {
                // The REM grid lines come as style -1, which the Direct3D host draws solid too.
                case (LineStyle)(-1):
                case LineStyle.Continuous:
                    dashPattern = null;
                    return DashStyle.Solid;
                case LineStyle.Dashed:
                    dashPattern = DashedPattern;
                    return DashStyle.Dash;
                case LineStyle.Dotted:
                    dashPattern = DottedPattern;
                    return DashStyle.Dot;
                case LineStyle.DashDotDotDash:
                    dashPattern = DashDotDotDashPattern;
                    return DashStyle.DashDotDot;
                default:
                    // LineStyle.None and any other unmapped style raise NotSupportedException;
                    // DrawLine returns early for None, so it never gets here from that path.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns the foot of the perpendicular from apex onto the line through start and end. For
        /// start (0, 0), end (2, 2) and apex (0, 2): slope a = 1, b = 0, inverseA = -1, inverseB =
        /// 2, so temp = 2 / 2 = 1 and newY = 1, giving (1, 1).
        /// </summary>
        private Vector3 CalculateCenterPoint(Vector3 apex, Vector3 start, Vector3 end)
        {
            // Vertical and horizontal edges are handled first because the slope below would divide
            // by zero, and -1 / a would divide by zero for a flat edge.
            if (start.X == end.X)
            {
                //if the vector is vertical line.
                return new Vector3(start.X, apex.Y, 0.0f);
            }
            if (start.Y == end.Y)
            {
                //if the vector is horizontal line.
                return new Vector3(apex.X, start.Y, 0.0f);
            }
            Single a = (start.Y - end.Y) / (start.X - end.X);
            Single b = start.Y - a * start.X;

            // A perpendicular line has the negative reciprocal slope; inverseB makes it pass
            // through the apex.
            Single inverseA = -1 / a;
            Single inverseB = apex.Y - inverseA * apex.X;

            // X where the edge line and the perpendicular meet, found by equating a*x + b with
            // inverseA*x + inverseB.
            Single temp = (inverseB - b) / (a - inverseA);
            Single newY = inverseA * temp + inverseB;

            return new Vector3(temp, newY, 0.0f);
        }

        protected System.Drawing.PointF[] ToPointFArray(CustomVertex.PositionColored[] cpc)
        {
            Int32 length = cpc.Length;
            System.Drawing.PointF[] pts = new System.Drawing.PointF[length];
            for (Int32 i = 0; i < length; ++i)
            {
                pts[i] = this.ToPointF(cpc[i]);
            }
            return pts;

        }



        //  Graphics Text  Drawing
        //------------------------------------------------------------------------
        private StringFormat Convert(Microsoft.DirectX.Direct3D.DrawTextFormat fmt)
        {
            StringFormat sFormat = new StringFormat(StringFormat.GenericDefault);

            

            throw new Exception(Resource.Direct3DConvertFailed);
        }
        

        /// <summary>
        /// to Convert drawText++
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        private StringAlignment Convert(ContentAlignment align)
        {
            // Maps the alignment's column (left, center, right) to the horizontal StringAlignment;
            // any value that is not one of the nine named alignments, such as a combined flag,
            // raises ArgumentException.
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return StringAlignment.Near;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                default:
                    throw new ArgumentException();
            }
        }
        /// <summary>
        /// to Convert drawtex--
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        private StringAlignment Convert2(ContentAlignment align)
        {
            // Maps the alignment's row (top, middle, bottom) to the line alignment; like Convert,
            // it rejects values that are not one of the nine named alignments.
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return StringAlignment.Near;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return StringAlignment.Center;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Offsets the text box so the anchor point lands on the aligned edge or center. For
        /// MiddleCenter with a 41x15 size, integer division gives (-20, -7).
        /// </summary>
        private Point GetStringDrawLocation(ContentAlignment align, Size size)
        {
            Point point = new Point();
            StringAlignment lineAlign = Convert2(align);
            switch (lineAlign)
            {
                case StringAlignment.Near:
                    point.Y = 0;
                    break;
                case StringAlignment.Far:
                    point.Y = -size.Height;
                    break;
                case StringAlignment.Center:
                    point.Y = -size.Height / 2;
                    break;
            }
            switch (Convert(align))
            {
                case StringAlignment.Near:
                    point.X = 0;
                    break;
                case StringAlignment.Far:
                    point.X = -size.Width; 
                    break;
                case StringAlignment.Center:
                    point.X = -size.Width / 2; 
                    break;
            }

            return point;
        }

        private static int ConvertToInt32(Double transparency, int compositeColor)
        {
            Double temp = 255 - compositeColor;
            Double newColor = transparency * temp + compositeColor;
            // System.Convert.ToInt32 rounds to the nearest integer. For a color value of 200 at
            // transparency 0.498, 0.498 * 55 + 200 = 227.4 becomes 227.
            return System.Convert.ToInt32(newColor);
        }

        public void Dispose()
        {
            // Releases the shared brush and pen and every gradient brush, then returns the
            // Graphics to the state saved at construction.
            this.brush.Dispose();
            this.brush = null;

            this.pen.Dispose();
            this.pen = null;

            foreach (Brush brush in this.brushes)
            {
                brush.Dispose();
            }
            brushes.Clear();

            if (this.graphics != null)
            {
                // Only restored when a Graphics was given, since no state was saved otherwise.
                this.graphics.Restore(this.state);
            }
        }

        static GdiChartRenderer()
        {
            // Dashed is 4 units on and 4 off, dotted 1 on and 3 off, and the dash-dot-dot pattern
            // chains one dash with two dots.
            DashedPattern = new Single[] { 4, 4 };
            DottedPattern = new Single[]{1, 3};
            DashDotDotDashPattern = new Single[]{ 4, 4, 1, 3, 1, 3 };
        }
        //------------------------------------------------------------------------
    }
    #endregion
}
