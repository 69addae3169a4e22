using System;
using System.Windows.Forms;
using ZenveNo.MelleFen;

using System.Runtime.CompilerServices;

using ZenveNo.CollectionsTools;

namespace MathUtil
{
    class RangeMath
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBetween(double value, double first, double second)
        {
            // Each sign is -1, 0 or +1. A zero means value sits on an end, so ends count as
            // inside. The ends may come in either order. Math.Sign throws on NaN.
            int firstSign = Math.Sign(value - first);
            int secondSign = Math.Sign(value - second);
            // An interval contains the value, closed or not, unless
            // the signs are both positive or negative: then the signs are equal,
            // the product of the two signs is positive, and False is returned
            return (firstSign * secondSign) <= 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Clamp(double value, double first, double second)
        {
            // Returns value if in [first, second], or interval end if not
            double min = Math.Min(first, second);
            // Min and Max put the ends in order, so Clamp(5, 3, 1) returns 3.
            double max = Math.Max(first, second);
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double NearestEnd(double value, double first, double second)
        {
            // Returns whichever of first and second is closest to value
            double firstDistance = Math.Abs(value - first);
            double secondDistance = Math.Abs(value - second);
            // On a tie, second is returned.
            if (firstDistance < secondDistance) return first;
            return second;
        }
    }
}
