using System.Drawing;

namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// A point of a curve on the screen, with the frequency (or other x value) it stands for.
    /// </summary>
    public class PointEx
    {
        public int x;
        public int y;

        public PointEx(Point point, double frequency)
        {
            x = point.X;
            y = point.Y;
            Frequency = frequency;
        }

        public double Frequency { get; set; }

        public Point GetCPoint()
        {
            return new Point(x, y);
        }
    }
}
