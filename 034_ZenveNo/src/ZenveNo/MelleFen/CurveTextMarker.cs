using System.Drawing;
using Microsoft.DirectX;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// The label of a line or bar curve. The chart places it beside the curve where it overlaps
    /// nothing (AutoMarkerPosition) and draws a leader line from the curve point next to it
    /// (AutoMarkerStartPosition) or from MarkerStartPosition. Once the user has dragged it, it
    /// stays where it was put.
    /// </summary>
    public class CurveTextMarker : TextMarker
    {
        private bool autoMarkerPosition;
        private bool autoMarkerStartPosition;
        private XYPoint markerStartPosition;
        private Point startScreenPosition;
        private bool hasStartPosition;
        private bool drawLeader;
        private bool aspectAlign;
        private bool locked;
        private Vector3[] leader;
        private Rendering.Direct3D.D3DLineWrapper leaderPen;

        internal CurveTextMarker(Chart parent, bool xPositionMoveable, bool yPositionMoveable, ContentAlignment alignment)
            : base(parent, xPositionMoveable, yPositionMoveable, alignment)
        {
            autoMarkerPosition = true;
            autoMarkerStartPosition = true;
            leader = new Vector3[2];
            leaderPen = parent.GetDirect3DSupport().GetScaledItem(1f);
        }

        /// <summary>
        /// Whether the chart places the label by itself.
        /// </summary>
        public bool AutoMarkerPosition
        {
            get { return autoMarkerPosition; }
            set { autoMarkerPosition = value; uiChanged = true; }
        }

        /// <summary>
        /// Whether the leader line starts on the curve next to the label; otherwise it starts at
        /// MarkerStartPosition.
        /// </summary>
        public bool AutoMarkerStartPosition
        {
            get { return autoMarkerStartPosition; }
            set { autoMarkerStartPosition = value; uiChanged = true; }
        }

        /// <summary>
        /// Start of the leader line in data coordinates, used when AutoMarkerStartPosition is off.
        /// </summary>
        public XYPoint MarkerStartPosition
        {
            get { return markerStartPosition; }
            set { markerStartPosition = value; uiChanged = true; }
        }

        /// <summary>
        /// Whether the user has moved the label, so the chart no longer places it.
        /// </summary>
        internal bool IsLocked()
        {
            return locked;
        }

        /// <summary>
        /// Sets whether the label is a fixed one the chart does not place (false when its curve
        /// shows it anew).
        /// </summary>
        internal void ChangeTextMarkerType(bool isFixed)
        {
            locked = isFixed;
        }

        /// <summary>
        /// Shows the label once the chart has placed it (true), or hides it until then (false).
        /// </summary>
        internal void ChangeHiddenProp(bool placed)
        {
            hidden = !placed;
        }

        internal void SetVisible(bool visible)
        {
            hidden = !visible;
        }

        /// <summary>
        /// Whether the label keeps its own alignment to the anchor point while being placed.
        /// </summary>
        internal void AspectAlign(bool value)
        {
            aspectAlign = value;
        }

        /// <summary>
        /// Whether the leader line from the curve to the label is drawn.
        /// </summary>
        internal void AccomPaintmentTextMarker(bool value)
        {
            drawLeader = value;
            uiChanged = true;
        }

        /// <summary>
        /// Screen point where the leader line starts.
        /// </summary>
        internal void FixedStartPos(Point screenPoint)
        {
            startScreenPosition = screenPoint;
            hasStartPosition = screenPoint.X != int.MaxValue;
            uiChanged = true;
        }

        internal override void OnMoved()
        {
            locked = true;
        }

        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            base.UpdateUi(drawingStrategy);
            lock (this)
            {
                Point end = ScreenPosition;
                leader[0] = new Vector3(startScreenPosition.X, startScreenPosition.Y, 0);
                leader[1] = new Vector3(end.X, end.Y, 0);
            }
        }

        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
            if (drawLeader && hasStartPosition && !string.IsNullOrEmpty(Text))
            {
                lock (this)
                {
                    drawingStrategy.DrawLine(leaderPen, leader, TextColor, LineStyle.Continuous);
                }
            }
            base.Render(drawingStrategy);
        }
    }
}
