using System;
using System.Collections.Generic;

using System.Runtime.CompilerServices;

using ZenveNo.CollectionsTools;

namespace ZenveNo.CollectionsTools
{
    public class NorvaLio
    {
        /// <summary>
        /// Assumes list is sorted ascending and returns the entry nearest to value. An empty list
        /// throws, because list[j] is read with j at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FindClosest(IList<double> list, double value)
        {
            // Estimate position in list
            int n = list.Count;
            int j = n / 2;
            int k = j;
            // Halving steps move j toward value. For {1,2,3,4} and 2.6: j=2, k drops to 1,
            // list[2]=3 is not below 2.6, so j=1 and the loop ends.
            while (k > 1)
            {
                k /= 2;
                if (list[j] < value)
                {
                    j += k;
                }
                else
                {
                    j -= k;
                }
            }
            while (j < n - 1 && list[j] < value)
            {
                ++j;
            }
            while (j > 0 && list[j - 1] >= value)
            {
                --j;
            }
            // The walks above keep j inside the list; j is still clamped
            // before any further indexing.
            j = Math.Max(0, Math.Min(n - 1, j));
            // Here j is the estimated many-th position. The real position may be off by one or two.
            // Check j, j+1 and j-1
            if (value == list[j])
            {
                return list[j];
            }
            if (value > list[j])
            {
                // Range is j to j+1, or the end of the list
                if (j >= n - 1)
                {
                    return list[n - 1];
                }
                double right = value - list[j];         // Pos to j
                double left = list[j + 1] - value;      // Pos to j+1
                if (right > left)
                {
                    j++;
                }
            }
            else
            {
                // Range is j-1 to j, or the beginning of the list
                if (j <= 0)
                {
                    return list[0];
                }
                double right = list[j] - value;          // Pos to j
                double left = value - list[j - 1];      // Pos to j-1
                // On equal distances j stays where it is.
                if (right > left)
                {
                    j--;
                }
            }
            return list[j];
        }
    }
}
