using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.CollectionsTools;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Base class of the markers: an element placed at one position in data coordinates of its
    /// coordinate system, which the user can drag with the mouse along X, Y or both.
    /// </summary>
    public abstract class Marker : GuiElement
    {
        /// <summary>
        /// Position in data coordinates.
        /// </summary>
        protected internal XYPoint position;
        protected bool xPositionMoveable;
        protected bool yPositionMoveable;
        private IList<double> validXPositions;
        private IList<double> validYPositions;

        /// <summary>
        /// Occurs when the user has moved the marker, with its new position.
        /// </summary>
        public event MarkerMovedDelegate MarkerMoved;
        public event MarkerMouseClickedDelegate MouseClicked;
        public event MarkerMouseEnter MouseEnter;
        public event MarkerMouseLeave MouseLeave;
        public event MarkerMouseDown MouseDown;
        public event MarkerMouseUp MouseUp;

        internal Marker(Chart parent, bool xPositionMoveable, bool yPositionMoveable)
            : base(parent)
        {
            this.xPositionMoveable = xPositionMoveable;
            this.yPositionMoveable = yPositionMoveable;
        }

        /// <summary>
        /// Gets or sets the coordinate system the position is given in.
        /// </summary>
        public virtual CoordinateSystem CoordinateSystem
        {
            get { return coordinateSystem; }
            set
            {
                coordinateSystem = value;
                uiChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the position in data coordinates.
        /// </summary>
        public XYPoint Position
        {
            get { return position; }
            set
            {
                position = value;
                uiChanged = true;
                if (parent != null)
                    parent.SetUiChanged(true);
            }
        }

        /// <summary>
        /// Gets the position in screen pixels, or moves the marker to a screen point along the
        /// axes it may move on (snapped to the valid positions when set) and tells MarkerMoved.
        /// </summary>
        public Point ScreenPosition
        {
            get { return coordinateSystem.ToScreen(position); }
            set
            {
                if (!xPositionMoveable && !yPositionMoveable)
                    return;
                XYPoint p = coordinateSystem.FromScreen(value);
                lock (this)
                {
                    if (xPositionMoveable)
                        position.X = validXPositions != null && validXPositions.Count > 0 ? NorvaLio.FindClosest(validXPositions, p.X) : p.X;
                    if (yPositionMoveable)
                        position.Y = validYPositions != null && validYPositions.Count > 0 ? NorvaLio.FindClosest(validYPositions, p.Y) : p.Y;
                }
                uiChanged = true;
                if (parent != null)
                    parent.SetUiChanged(true);
                OnMoved();
                if (MarkerMoved != null)
                    MarkerMoved(position);
            }
        }

        public bool XPositionMoveable
        {
            get { return xPositionMoveable; }
            set { xPositionMoveable = value; }
        }

        public bool YPositionMoveable
        {
            get { return yPositionMoveable; }
            set { yPositionMoveable = value; }
        }

        public virtual Color Color
        {
            get { return color; }
            set
            {
                color = value;
                uiChanged = true;
            }
        }

        /// <summary>
        /// Any object the caller keeps with the marker.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// The X values a dragged marker snaps to (sorted ascending); null or empty lets it move
        /// freely.
        /// </summary>
        public void SetValidXPositions(IList<double> positions)
        {
            validXPositions = positions;
        }

        /// <summary>
        /// The Y values a dragged marker snaps to (sorted ascending); null or empty lets it move
        /// freely.
        /// </summary>
        public void SetValidYPositions(IList<double> positions)
        {
            validYPositions = positions;
        }

        /// <summary>
        /// Whether a screen point hits the marker.
        /// </summary>
        internal abstract bool HitTest(Point location);

        internal virtual int GetWidth()
        {
            return 0;
        }

        internal virtual int GetHeight()
        {
            return 0;
        }

        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
        }

        /// <summary>
        /// Called after the user has moved the marker.
        /// </summary>
        internal virtual void OnMoved()
        {
        }

        internal void OnMouseEnter(object sender, EventArgs e)
        {
            if (MouseEnter != null)
                MouseEnter(sender, e);
        }

        internal void OnMouseLeave(object sender, EventArgs e)
        {
            if (MouseLeave != null)
                MouseLeave(sender, e);
        }

        internal void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(sender, e);
        }

        internal void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp != null)
                MouseUp(sender, e);
        }

        internal void OnMouseClicked(object sender, MouseEventArgs e)
        {
            if (MouseClicked != null)
                MouseClicked(sender, e);
        }
    }
}
