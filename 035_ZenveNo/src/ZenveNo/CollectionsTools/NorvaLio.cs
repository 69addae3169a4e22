using System.Collections;
using System.Collections.Generic;

namespace ZenveNo.CollectionsTools
{
    /// <summary>
    /// Helper for looking up values in sorted lists.
    /// </summary>
    public class NorvaLio
    {
        /// <summary>
        /// Finds the closest element to value in the sorted list argument
        /// </summary>
        /// <param name="list"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double FindClosest(IList<double> list, double value)
        {
            // ----------- Lookup list -------------- //
            var count = list.Count;
            // The binary search narrows the range each round until it lands on the first element
            // that is not less than the value (or the last element when all are less).
            var low = 0;
            var high = count;
            while (low < high)
            {
                var middle = low + (high - low) / 2;
                if (list[middle] < value)
                {
                    low = middle + 1;
                }
                else
                {
                    high = middle;
                }
            }
            var current = low < count ? low : count - 1;
            // --- Set Correct Position of current value --- //
            if (list[current] < value)
            {
                // One step toward the value, then a clamp into range; the neighbour comparison
                // below corrects any overshoot by one.
                current++;
            }
            else
            {
                current--;
            }
            if (current > count - 1)
            {
                current = count - 1;
            }
            if (current < 0)
            {
                current = 0;
            }
            // ------------ Testing Neiborough -------------//

            // ----- if value is equal to the list[current] ---- //
            if (value == list[current])
            {
                return list[current];
            }
            //-- If its value that's lover then the neighbough in the list
            if (value > list[current])
            {
                //--case1 uppper boundery:
                if (current >= (count - 1) )
                {
                    return list[count - 1];
                }
                // case2: inside boundery check for lower neighbough
                var diff1 = value - list[current];
                var diff2 = list[current + 1] - value;
                // The upper neighbour is chosen only when it is strictly closer.
                if (diff1 > diff2)
                {
                    current++;
                }
            }
            else
            {
                //-- inside lower boundery , given that the value is bigger the list[current + 1] or less then list[current]
                // --case 1 lower boundery
                if (current <= 0)
                    return list[0];
                // --case 2 testing for upper boundry
                var diff1 = list[current] - value;
                var diff2 = value - list[current - 1];
                // The lower neighbour is chosen when it is strictly closer, so on a tie the
                // current element is kept.
                if (diff1 > diff2)
                {
                    current--;
                }
            }
           
            return list[current];
        }
    }
}
