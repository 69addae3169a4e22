/*
 * Draws a curve as vertical bars, one per data point, with an optional centered text marker.
 * UpdateUi turns DataList into screen positions and builds two corner arrays per bar for the
 * BarPainter, which Render then draws. Each bar's bottom comes from DataList2 when it has enough
 * points, and otherwise from the X axis. The text marker shares the curve's color and coordinate
 * system, and it joins the parent chart's markers only while TextMarkerVisible is true.
 */
using System.Collections.Generic;
using System.Drawing;
using Microsoft.DirectX;
using ZenveNo.GeneralSuiteAndModuleInterface;
using Graphics2;
using Device = Microsoft.DirectX.Direct3D.Device;
using Rendering2;
using Direct3DRendering;
using ZenveNo.Logic.ExtensionMethods;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// BarCurve
    /// 
    /// </summary>
    public class BarCurve : Curve
    {
        private Vector2[] pos_array;
        private Vector2[] pos_array2;
        private BarPainter rectangleDrawer;
        private int barWidth;        // Full bar width
        private int barOffset;
        private Vector3[] vertices3D_1;
        private Vector3[] vertices3D_2;
        internal CurveTextMarker textMarker;
        private bool textMarkerVisible;
        public CurveTextMarker CurveTextMarker
        {
            get
            {
                return textMarker;
            }
        }
        public bool TextMarkerVisible
        {
            get
            {
                return textMarkerVisible;
            }
            set
            {
                // Acting only on a real change keeps the marker from being added to or removed
                // from the parent twice.
                if (textMarkerVisible != value)
                {
                    textMarkerVisible = value;

                    if (textMarkerVisible)
                    {
                        textMarker.ChangeTextMarkerType(false);
                        parent.AddMarker(textMarker);
                    }
                    else
                        parent.RemoveMarker(textMarker);
                }
            }
        }
        public override Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                // The marker text follows the curve color on a transparent fill.
                textMarker.TextColor = value;
                textMarker.FillColor = Color.Transparent;
                uiChanged = true;
            }
        }

        /// <summary>
        /// Width of bar in pixels (default: 10).
        /// </summary>
        public int BarWidth
        {
            get
            {
                return barWidth;
            }
            set
            {
                barWidth = value;
            }
        }

        /// <summary>
        /// Offset in x direction to founding point (default: 0).
        /// </summary>
        public int BarOffset
        {
            get
            {
                return barOffset;
            }
            set
            {
                barOffset = value;
            }
        }


        /// <summary>
        /// Gets or sets the <see cref="CoordinateSystem"/> for the BarCurve.
        /// </summary>
        public override CoordinateSystem CoordinateSystem
        {
            get
            {
                return coordinateSystem;
            }
            set
            {
                coordinateSystem = value;
                // Keeps the marker positioned in the same coordinate space as the bars.
                textMarker.CoordinateSystem = value;
            }
        }

        /// <summary>
        /// Optional per-point bar bottoms, used only when it holds at least as many points as
        /// DataList.
        /// </summary>
        IList<XYPoint> dataList2;

        public IList<XYPoint> DataList2
        {
            get
            {
                lock (this)
                {
                    if (dataList2 == null)
                    {
                        
                        dataList2 = new List<XYPoint>(256);
                    }
                }
                // The caller may edit the returned list, so the getter marks the curve for a
                // rebuild.
                uiChanged = true;
                return dataList2;
            }
            set
            {
                lock (this)
                {
                    dataList2 = value;

                    uiChanged = true;
                }
            }
        }
        #region Constructor
        internal BarCurve(Chart parent)
            : base(parent, CurveType.Bars)
        {
            pos_array = new Vector2[0];
            pos_array2 = new Vector2[0];
            barWidth = 10;

            textMarker = new CurveTextMarker(parent, false, false, ContentAlignment.TopCenter);
            textMarker.Tag = this;
            textMarker.Position = new XYPoint(40, -0.5);
            textMarker.AspectAlign(true);
            textMarker.Text = "44:45:46";
            textMarker.ShadowSize = 3;
            // Registering the marker as a disposable ties its lifetime to this curve.
            AddDisposable(textMarker);
            // Creates the BarPainter on the chart's Direct3D device.
            UpdateParent(parent);
        }
        #endregion
        #region internal methods
        internal override void UpdateUi(DrawingStrategy drawingStrategy)
        {
            rectangleDrawer.Color = color;
            // An empty DataList gives no positions, so nothing is built and Render draws nothing.
            coordinateSystem.Translate(dataList, ref pos_array);
            if (pos_array.Length == 0)
                return;

            // The corner arrays are reallocated only when the point count changes, and are reused
            // between updates otherwise.
            if (vertices3D_1 == null || vertices3D_1.Length != pos_array.Length)
            {
                vertices3D_1 = new Vector3[pos_array.Length];
                vertices3D_2 = new Vector3[pos_array.Length];
            }
            float half_bar_width = this.barWidth / 2.0f;
            int j = 0;
            int fixedYDraw = coordinateSystem.XAxis.GetAxisScreenPosition();
            // With DataList2 usable, -1 marks that bottoms come straight from its translated Y
            // values.
            if (dataList2 != null && dataList2.Count > 0 && dataList2.Count >= pos_array.Length)
            {
                coordinateSystem.Translate(dataList2, ref pos_array2);
                fixedYDraw = -1;
            }
            else
            {
                // Without DataList2, every offset is 0, so each bar's bottom lands exactly on the
                // X axis screen position.
                if (pos_array2.Length != pos_array.Length)
                    pos_array2 = new Vector2[pos_array.Length];
                int i = 0;
                foreach (var item in pos_array)
                    pos_array2[i++] = new Vector2(item.X, 0);
            }
            float x, y;
            foreach (var item in pos_array)
            {
                // Example: with barWidth 10, offset 0 and screen X 100, the bar spans x from 95 to
                // 105, from the point's Y to its bottom.
                x = item.X + this.barOffset;
                y = item.Y;

                vertices3D_1[j] = new Vector3(x - half_bar_width, y, 0);

                // In the axis case the bottom is the axis position minus the zero offset.
                // Otherwise it is DataList2's screen Y for the same index.
                if (fixedYDraw != -1)
                    vertices3D_2[j] = new Vector3(x + half_bar_width, fixedYDraw - pos_array2[j].Y, 0);
                else
                    vertices3D_2[j] = new Vector3(x + half_bar_width, pos_array2[j].Y, 0);
                j++;
            }
            
            rectangleDrawer.FillData(vertices3D_1, vertices3D_2);

            // The text marker at the middle point
            if (TextMarkerVisible)
            {
                // Anchors the marker at the middle point; for example, with 5 points it uses index
                // 2.
                int pointIndex = DataList.Count / 2;
                Point point;
                point = coordinateSystem.ToScreen(dataList[pointIndex]);

                textMarker.FixedStartPos(point);
            }
            
        }
        
        internal override void Render(DrawingStrategy drawingStrategy)
        {          
            // Skips drawing when the last UpdateUi found no points.
            if (pos_array.Length > 0)
                rectangleDrawer.Render(drawingStrategy);
        }

        internal override void UpdateParent(Chart parent)
        {
            // Replaces the painter for the new parent's device. The previous painter is taken off
            // the disposables list and disposed.
            Direct3DRenderHost e = parent.GetDirect3DSupport();
            RemoveDisposable(rectangleDrawer);
            if (rectangleDrawer != null)
                rectangleDrawer.Dispose();
            rectangleDrawer = new BarPainter(e.Device());
            AddDisposable(rectangleDrawer);
            base.UpdateParent(parent);
        }

        /// <summary>
        /// The chart calls this so the text marker does not stay behind when the curve is removed.
        /// </summary>
        internal override void RemoveMarkers()
        {
            parent.RemoveMarker(textMarker);
        }
        protected override void DoDispose()
        {
            // The base disposes the registered marker and painter and drops the parent. The
            // position arrays are released afterwards.
            base.DoDispose();
            pos_array = null;
            pos_array2 = null;
            textMarker.Dispose();
            RemoveDisposable(rectangleDrawer);
        }
        #endregion
    }
}
