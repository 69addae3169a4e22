/*
 * Gives the bearing of a point from the centre of an area of the given size: 0 degrees straight
 * up, growing clockwise, within 0 to 360.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ZALNERO.VO.Common
{
    public static class Alpha
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateAlpha(Size size, Point pt)
        {
            const double MIN_VALUE = 0.001f;
            double dx = pt.X - size.Width / 2;
            double dy = size.Height / 2 - pt.Y;
            // Offsets under 0.001 become ±0.001 (zero counts as positive) so dx/dy never divides
            // by zero.
            if (Math.Abs(dx) < MIN_VALUE)
            {
                var number = MIN_VALUE * (Math.Sign(dx) == 0 ? 1 : Math.Sign(dx));
                dx = number;
            }
            if (Math.Abs(dy) < MIN_VALUE)
            {
                var amount = MIN_VALUE * (Math.Sign(dy) == 0 ? 1 : Math.Sign(dy));
                dy = amount;
            }
            var angle = Math.Atan(dx / dy);
            // Below the centre, Atan's -90..90 result is shifted by a half turn.
            if (dy < 0)
            {
                angle += Math.PI;
            }
            var degrees = angle * 180 / Math.PI;
            if (degrees < 0)
            {
                degrees += 360;
            }
            return degrees;
        }
    }
}
