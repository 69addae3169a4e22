using System.Collections.Generic;
using System.Drawing;
using Microsoft.DirectX;
using Direct3DRendering;
using Rendering2;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Curve that fills the area between two point lists: DataList is the lower bound, drawn in
    /// Color, and DataList2 the upper bound, drawn in Color2; the fill shades from one colour to
    /// the other. Points are paired by index.
    /// </summary>
    public class FilledCurve : Curve
    {
        private IList<XYPoint> dataList2;
        private Color color2;
        private Vector3[] lower;
        private Vector3[] upper;
        private AreaPainter painter;

        internal FilledCurve(Chart parent)
            : base(parent, CurveType.Filled)
        {
            color2 = Color.Black;
            lower = new Vector3[0];
            upper = new Vector3[0];
        }

        /// <summary>
        /// Gets or sets the upper bound of the filled area.
        /// </summary>
        public IList<XYPoint> DataList2
        {
            get
            {
                lock (this)
                {
                    if (dataList2 == null)
                        dataList2 = new List<XYPoint>(256);
                }
                uiChanged = true;
                return dataList2;
            }
            set
            {
                lock (this)
                {
                    dataList2 = value;
                    DataChanged();
                }
            }
        }

        /// <summary>
        /// Colour of the fill at the upper bound.
        /// </summary>
        public Color Color2
        {
            get { return color2; }
            set
            {
                color2 = value;
                uiChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets an indicator whether the filled area will be hidden.
        /// </summary>
        public bool HideLine
        {
            get { return Hidden; }
            set { Hidden = value; }
        }

        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            lock (this)
            {
                if (dataList == null || dataList2 == null)
                {
                    lower = new Vector3[0];
                    upper = new Vector3[0];
                }
                else
                {
                    coordinateSystem.ToVector3Points(dataList, 0, ref lower);
                    coordinateSystem.ToVector3Points(dataList2, 0, ref upper);
                }
                painter.FillData(lower, upper, color, color2);
            }
        }

        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
            lock (this)
            {
                painter.Render(drawingStrategy);
            }
        }

        internal override void UpdateParent(Chart parent)
        {
            // The painter's buffers belong to the device of the chart's host.
            Direct3DRenderHost host = parent.GetDirect3DSupport();
            base.UpdateParent(parent);
            RemoveDisposable(painter);
            painter = new AreaPainter(host.Device());
            AddDisposable(painter);
        }

        protected override void DoDispose()
        {
            base.DoDispose();
            dataList2 = null;
        }
    }
}
