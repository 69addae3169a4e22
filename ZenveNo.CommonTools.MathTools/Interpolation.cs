using System;
using System.Collections.Generic;

namespace ZenveNo.CommonTools.MathTools
{
    /// <summary>
    /// Piecewise interpolation over (x, y) points added in any order: the indexer gives y at x,
    /// linear between the neighbouring points and the end value outside them.
    /// </summary>
    public class Interpolation
    {
        private readonly List<double> xs;
        private readonly List<double> ys;

        /// <param name="capacity">Number of points expected.</param>
        /// <param name="order">Degree of the pieces; 1 (linear) is the one supported.</param>
        public Interpolation(int capacity, int order)
        {
            if (order != 1)
            {
                throw new NotSupportedException("Only linear interpolation (order 1) is supported.");
            }
            xs = new List<double>(capacity);
            ys = new List<double>(capacity);
        }

        public void AddValue(double x, double y)
        {
            int index = xs.BinarySearch(x);
            if (index < 0)
            {
                index = ~index;
            }
            xs.Insert(index, x);
            ys.Insert(index, y);
        }

        public double this[double x]
        {
            get
            {
                if (x <= xs[0])
                {
                    return ys[0];
                }
                int last = xs.Count - 1;
                if (x >= xs[last])
                {
                    return ys[last];
                }
                int index = xs.BinarySearch(x);
                if (index >= 0)
                {
                    return ys[index];
                }
                int upper = ~index;
                int lower = upper - 1;
                double t = (x - xs[lower]) / (xs[upper] - xs[lower]);
                return ys[lower] + t * (ys[upper] - ys[lower]);
            }
        }
    }
}
