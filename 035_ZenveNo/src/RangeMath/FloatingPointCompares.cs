using System;
using System.Windows;
using System.Windows.Controls;

namespace RangeMath
{
    internal class FloatingPointCompares
    {
        /// <summary>
        /// This method determines wether a floating point value is inside a range of 2 other values
        /// including the limits
        /// </summary>
        /// <param name="value">value to be tested</param>
        /// <param name="lowerNeiborough">lower limit</param>
        /// <param name="upperNeiborough">upper limit</param>
        /// <returns></returns>
        public static bool IsBetween(double value, double lowerNeiborough, double upperNeiborough)
        {
            // The signs differ or one is zero exactly when the value lies between the limits, so
            // the limits may be given in either order. For example, 5 between 10 and 0 gives 1*-1
            // = -1, which is inside.
            var signumOne = Math.Sign(value - lowerNeiborough);
            var signumTwo = Math.Sign(value - upperNeiborough);

            return signumOne*signumTwo <= 0;
        }

        /// <summary>
        /// This method limits a value to the range between the two arguments
        /// </summary>
        /// <param name="value">value to be limited</param>
        /// <param name="firstArgument"></param>
        /// <param name="secondArgument"></param>
        /// <returns></returns>
        public static double Clamp(double value, double firstArgument, double secondArgument)
        {
            // The arguments may be given in either order; the range is normalized first.
            var lowerNeiborough = Math.Min(firstArgument, secondArgument);
            var upperNeiborough = Math.Max(firstArgument, secondArgument);
            if (value < lowerNeiborough) return lowerNeiborough;
            if (value > upperNeiborough) return upperNeiborough;
            return value;
        }

        /// <summary>
        /// Returns the number thats closest to value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="firstArgument"></param>
        /// <param name="secondArgument"></param>
        /// <returns></returns>
        public static double Nearest(double value, double firstArgument, double secondArgument)
        {
            var distanceFirst = Math.Abs(value - firstArgument);
            var distanceSecond = Math.Abs(value - secondArgument);
            // When both distances are equal, the second argument is returned.
            return distanceFirst < distanceSecond ? firstArgument : secondArgument;

        }
    }
}
