using System.Collections.Generic;
using System.Drawing;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// One free-hand line drawn on an image, in the image's own pixels.
    /// </summary>
    public class FreeStroke
    {
        public FreeStroke(Color lineColor, int width)
        {
            LineColor = lineColor;
            Width = width;
            Points = new List<Point>();
        }

        public Color LineColor { get; private set; }

        public int Width { get; private set; }

        public List<Point> Points { get; private set; }

        internal FreeStrokeData Owner { get; set; }

        /// <summary>
        /// The point before the last one (the last one while the line has a single point).
        /// </summary>
        public Point LastPoint
        {
            get { return Points[Points.Count > 1 ? Points.Count - 2 : Points.Count - 1]; }
        }

        public Point CurrentPoint
        {
            get { return Points[Points.Count - 1]; }
        }

        public void Add(Point point)
        {
            Points.Add(point);
        }
    }
}
