using System;
using System.Drawing;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// Shades of a curve colour for the curves drawn beside it.
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// The colour with its hue and saturation kept and its brightness (HSL lightness, 0 to 1) set.
        /// </summary>
        public static Color SetBrightness(this Color color, double brightness)
        {
            double hue = color.GetHue() / 360d;
            double saturation = color.GetSaturation();
            double q = brightness < 0.5 ? brightness * (1d + saturation) : brightness + saturation - brightness * saturation;
            double p = 2d * brightness - q;
            return Color.FromArgb(color.A, ToByte(p, q, hue + 1d / 3d), ToByte(p, q, hue), ToByte(p, q, hue - 1d / 3d));
        }

        private static int ToByte(double p, double q, double t)
        {
            t = t < 0d ? t + 1d : (t > 1d ? t - 1d : t);
            double value = t < 1d / 6d ? p + (q - p) * 6d * t : (t < 0.5d ? q : (t < 2d / 3d ? p + (q - p) * (2d / 3d - t) * 6d : p));
            return (int)Math.Round(Math.Max(0d, Math.Min(1d, value)) * 255d);
        }
    }
}
