using System;
using System.Drawing;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// Turns a line drawn on the rotated image back by the image's angle, around the image centre, so
    /// that it is kept in the coordinates of the image as captured.
    /// </summary>
    public class RotateFreeStroke
    {
        private readonly Size imageSize;

        public RotateFreeStroke(Size imageSize)
        {
            this.imageSize = imageSize;
        }

        public void NormalizeFreeStroke(FreeStroke stroke, int angle)
        {
            double radians = -angle * Math.PI / 180.0;
            double cos = Math.Cos(radians), sin = Math.Sin(radians);
            double cx = imageSize.Width / 2.0, cy = imageSize.Height / 2.0;
            for (int i = 0; i < stroke.Points.Count; i++)
            {
                double dx = stroke.Points[i].X - cx, dy = stroke.Points[i].Y - cy;
                stroke.Points[i] = new Point((int)Math.Round(cx + dx * cos - dy * sin), (int)Math.Round(cy + dx * sin + dy * cos));
            }
            // Normalising ends the stroke's drawing, so the image it belongs to tells its views.
            if (stroke.Owner != null)
                stroke.Owner.OnChanged();
        }
    }
}
