/*
 * Draws a data series as a marker shape at every data point, optionally joined by a polyline.
 * Under a lock on the instance, UpdateUi converts dataList through coordinateSystem into pos, and
 * also into lines when the line is visible. It then builds one mesh for the PointType and fills
 * the ColoredLineBuffer with it at each point. Render draws the polyline with the D3DLineWrapper,
 * then the buffer. UpdateParent recreates both the buffer and the line wrapper for the parent's
 * host, and LineWidth calls it so the wrapper matches the width.
 */
using System;
using System.Drawing;
using Rendering.Lines;
using Microsoft.DirectX;
using Geometry;
using Direct3DRendering;
using Rendering.Direct3D;
using ZenveNo.MelleFen;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

namespace ZenveNo.MelleFen
{
    public class PointsCurve : Curve
    {
        float width;
        LineStyle style;
        /// <summary>
        /// Polyline vertices, converted only while lineVisible is true; Render needs at least two
        /// of them.
        /// </summary>
        protected internal Vector3[] lines = new Vector3[0];
        bool lineVisible;
        //Style line
        Color lineColor;

        /// <summary>
        /// Point positions. This starts empty, so UpdateUi and Render skip the marker buffer until
        /// data has been converted.
        /// </summary>
        Vector3[] pos = new Vector3[0];

        ColoredLineBuffer sprite;

        /// <summary>
        /// Line drawer fetched from the host for the current width; it is replaced whenever
        /// LineWidth or the parent changes.
        /// </summary>
        D3DLineWrapper line;
        PointType type;
        int size;
        PrimitiveMesh graphPoint;

        public int PointSize
        {
            get { return size; }
            set { size = value; }
        }

        public PointType PointType
        {
            get { return type; }
            set
            {
                type = value;
                uiChanged = true;
            }
        }

        public bool LineVisible
        {
            // None of the line setters sets uiChanged. lines keeps its previous contents until an
            // UpdateUi runs while lineVisible is true.
            get { return lineVisible; }
            set { lineVisible = value; }
        }

        public LineStyle LineStyle
        {
            get { return style; }
            set { style = value; }
        }
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        public float LineWidth
        {
            get { return width; }
            set
            {
                width = value;
                // Goes through UpdateParent because the wrapper is fetched for a specific width;
                // this also recreates the marker buffer.
                UpdateParent(parent);
            }
        }

        internal PointsCurve(Chart parent)
            : base(parent, CurveType.Points)
        {
            width = 1f;
            style = LineStyle.Continuous;
            lineColor = Color.Black;
            //Markers

            size = 5;
            // width must already be set here, because UpdateParent requests the line wrapper for
            // it.
            UpdateParent(parent);
        }

        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            sprite.SetVertexColor(color);
            lock (this)
            {
                // ToVector3Points writes through ref, so pos may be replaced by an array sized to
                // the data. This is done under the lock that Render also takes.
                coordinateSystem.ToVector3Points(dataList, 0, ref pos);
            }

            graphPoint = null;

            // Unlike PointMarker, an unknown PointType throws here.
            switch (type)
            {
                case PointType.FilledCircle:
                    graphPoint = PrimitiveMesh.CreateDisc(10);
                    break;
                case PointType.FilledSquare:
                    graphPoint = PrimitiveMesh.CreateQuad();
                    break;
                case PointType.FilledTriangleUp:
                    graphPoint = PrimitiveMesh.CreateTriangle();
                    break;
                case PointType.FilledTriangleDown:
                    graphPoint = PrimitiveMesh.CreateFlippedTriangle();
                    break;
                case PointType.LineCircle:
                    graphPoint = PrimitiveMesh.CreateCircleOutline(10);
                    break;
                case PointType.LineSquare:
                    graphPoint = PrimitiveMesh.CreateQuadOutline();
                    break;
                case PointType.LineTriangleUp:
                    graphPoint = PrimitiveMesh.CreateTriangleOutline();
                    break;
                case PointType.LineTriangleDown:
                    graphPoint = PrimitiveMesh.CreateFlippedTriangleOutline();
                    break;
                case PointType.Cross:
                    graphPoint = PrimitiveMesh.CreateCrossedQuad();
                    break;
                default:
                    throw new NotImplementedException();
            }

            if (pos.Length > 0)
                sprite.BuildLines(graphPoint, size, pos, new Vector3());

            if (lineVisible)
            {
                lock (this)
                {
                    coordinateSystem.ToVector3Points(dataList, 0, ref lines);
                }
            }

        }


        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
            if (lineVisible && lines != null && lines.Length > 1)
            {
                // Drawing under the lock prevents UpdateUi from swapping lines in the middle of a
                // draw.
                lock (this)
                {
                    drawingStrategy.DrawLine(line, lines, lineColor, style);
                }
            }
            if (pos.Length > 0)
                sprite.Accept(drawingStrategy);
        }

        internal override void UpdateParent(Chart parent)
        {
            Direct3DRenderHost form = parent.GetDirect3DSupport();
            base.UpdateParent(parent);
            // line is replaced under the lock that Render holds while drawing with it.
            lock (this)
            {
                RemoveDisposable(sprite);
                sprite = new ColoredLineBuffer(form.Device());
                AddDisposable(sprite);
                line = form.GetScaledItem(width);
            }
        }

        protected override void DoDispose()
        {
            // Unregisters sprite and drops both arrays. UpdateUi and Render dereference pos, so
            // neither may run after disposal.
            base.DoDispose();
            RemoveDisposable(sprite);
            lines = null;
            pos = null;
        }
    }
}
