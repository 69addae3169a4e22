/*
 * Estimates y at x on the straight line through (x1, y1) and (x2, y2).
 */
namespace ZALNERO.AUD.TestUI
{
    public class Interpolation
    {
        public static double Linear(double x, double x1, double x2, double y1, double y2)
        {
            // If x1 equals x2, the division by zero yields infinity or NaN.
            return ( (y2 - y1) / (x2 - x1) ) * (x - x1) + y1;
        }
    }
}
