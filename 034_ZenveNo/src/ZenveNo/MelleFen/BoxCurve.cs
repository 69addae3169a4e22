using System;
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using Microsoft.DirectX;
using System.Runtime.CompilerServices;

using ZenveNo.MelleFen;

namespace ZenveNo.MelleFen
{
    public class BoxCurve : Curve
    {
        /// <summary>
        /// Gets or sets the width of the line.
        /// </summary>
        /// <value>The width of the line.</value>
        public float LineWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lineWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lineWidth = value;
                // The line handle is made for one width, so a new width needs a new handle from
                // the parent's factory.
                UpdateParent(parent);
            }
        }
        /// <summary>
        /// Gets or sets the color of the line.
        /// </summary>
        /// <value>The color of the line.</value>
        public override Color Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return color; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                color = value;
                // Color is read at draw time in Render, so flagging the change is enough here.
                uiChanged = true;
            }
        }

        private float lineWidth;
        private LineStyle lineStyle;
        private Rendering.Direct3D.D3DLineWrapper lineHandle;

        /// <summary>
        /// Gets or sets the line style.
        /// </summary>
        /// <value>The line style.</value>
        public LineStyle LineStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lineStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lineStyle = value; }
        }

        /// <summary>
        /// Gets or sets value that determines if drawing of lines is suspended
        /// </summary>
        /// <value><c>True</c> if drawing is suspended, <c>false</c> otherwise</value>
        public bool HideLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Hidden; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Hidden = value; }
        }

        protected internal Vector3[] lines;

        // This list contains all the several different points
        // used to build graph boxes
        private List<XYPoint[]> boxes;
        // Vertices used to actually draw the lines. The XYPoint list is 
        // actually converted to this list
        private List<Vector3[]> boxVertices;

        /// <summary>
        /// List of data points, encoding the first corner of each box
        /// </summary>
        /// <value>The data list.</value>
        public IList<XYPoint> DataList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Creates the list on first access. The UI flag is set because callers may fill
                // the returned list in place. Such edits are picked up when UpdateUi rebuilds the
                // boxes.
                lock (this)
                {
                    if (dataList == null)
                    {
                        dataList = new List<XYPoint>(256);
                    }
                }
                uiChanged = true;
                return dataList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lock (this)
                {
                    dataList = value;
                    // Boxes are built only when both lists are set and equal in length. Assigning
                    // DataList before DataList2 leaves no boxes until the second assignment.
                    BuildBoxes();
                    uiChanged = true;
                }
            }
        }
        private IList<XYPoint> dataList2;

        /// <summary>
        /// List of data points, encoding the second corner of each box
        /// </summary>
        /// <value>The data list.</value>
        public IList<XYPoint> DataList2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (this)
                {
                    if (dataList2 == null)
                    {
                        dataList2 = new List<XYPoint>(256);
                    }
                }
                uiChanged = true;
                return dataList2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lock (this)
                {
                    dataList2 = value;
                    BuildBoxes();
                    uiChanged = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BoxCurve(Chart parent) : base(parent, CurveType.Boxes)
        {
            lineWidth = 1.0F;
            LineStyle = LineStyle.Continuous;
            lines = new Vector3[0];
            boxes = new List<XYPoint[]>();
            boxVertices = new List<Vector3[]>();
        }

        /// <summary>
        /// Gets or sets the coordinate system the points are in
        /// </summary>
        /// <value>The coordinate system.</value>
        public override CoordinateSystem CoordinateSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return coordinateSystem; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { coordinateSystem = value; }
        }

        /// <summary>
        /// Turns each pair dataList[i], dataList2[i] into six points: P2-P3 along P1Y, P3-P4 at
        /// P2X, P4-P5 along P2Y. P1 and P6 trim the left edge where it meets the previous box. Runs
        /// under the lock taken by the DataList setters and UpdateUi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildBoxes()
        {
            boxes.Clear();
            if (dataList == null || dataList2 == null) return;
            if (dataList.Count != dataList2.Count) return;

            for (int i = 0; i < dataList.Count; i++)
            {
                // Points:
                double P1X = dataList[i].X;
                double P1Y = dataList[i].Y;
                double P2X = dataList2[i].X;
                double P2Y = dataList2[i].Y;

                bool upperExtends = false;
                bool lowerExtends = false;

                bool joined = true;
                // These defaults reach the box only on the joined path; otherwise P1 and P6 are
                // replaced by P2.
                double prevY1 = 0.0;
                double prevY2 = 150.0;

                // Points 1 and 6 are only set for boxes that share their X with
                // the previous box. Otherwise points 1 and 6 are set to P2.
                if ((i > 0) && (dataList[i].X == dataList2[i - 1].X))
                {
                    prevY1 = dataList[i - 1].Y;
                    prevY2 = dataList2[i - 1].Y;
                    // If the Y ranges do not overlap, there is no shared edge, e.g. previous 0..10
                    // and this 12..20.
                    if ((prevY1 > P2Y) || (prevY2 < P1Y)) joined = false;
                    // Example: previous Y 2..8, this Y 0..10. Both extend, P1=(x,2) and P6=(x,8).
                    // Only 0..2 and 8..10 of the left edge are drawn; 2..8 is the previous box's
                    // right edge.
                    if (prevY2 < P2Y) upperExtends = true;
                    if (prevY1 > P1Y) lowerExtends = true;
                }
                else
                {
                    joined = false;
                }

                // Build boxes
                XYPoint P1 = new XYPoint(P1X, prevY1);
                XYPoint P2 = new XYPoint(P1X, P1Y);
                XYPoint P3 = new XYPoint(P2X, P1Y);
                XYPoint P4 = new XYPoint(P2X, P2Y);
                XYPoint P5 = new XYPoint(P1X, P2Y);
                XYPoint P6 = new XYPoint(P1X, prevY2);

                // Normally P1 should be the same as P2 and P6 the same as P5
                if (joined == false)
                {
                    P1 = P2;
                    P6 = P2;
                }
                else
                {
                    if (upperExtends == false) P6 = P5;
                    if (lowerExtends == false) P1 = P2;
                }

                XYPoint[] box = { P1, P2, P3, P4, P5, P6 };
                boxes.Add(box);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            lock (this)
            {
                // Vertices are rebuilt from boxes on every call, so a changed coordinate system
                // takes effect. The lock stops Render from reading a half-filled list.
                BuildBoxes();
                boxVertices.Clear();
                foreach (XYPoint[] box in boxes)
                {
                    Vector3[] vector3Box = new Vector3[box.Length];
                    // Gives one vertex per box point, all at z 0.
                    coordinateSystem.ToVector3Points(box, 0F, ref vector3Box);
                    boxVertices.Add(vector3Box);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
            if(boxVertices.Count > 0)
            {
                lock (this)
                {
                    foreach (Vector3[] box in boxVertices)
                    {
                        drawingStrategy.DrawLine(lineHandle, box, color, lineStyle);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void UpdateParent(Chart parent)
        {
            Direct3DRendering.Direct3DRenderHost handleFactory = parent.GetDirect3DSupport();
            base.UpdateParent(parent);
            lock (this)
            {
                lineHandle = handleFactory.GetScaledItem(lineWidth);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoDispose()
        {
            // After this, Render, UpdateUi and BuildBoxes on this instance throw, since their
            // lists are null.
            base.DoDispose();
            lines = null;
            boxes = null;
            boxVertices = null;
        }
    }
}
