/*
 * Holds a fixed ascending table of 201 frequencies, from 63 to 20000, exposed as a read-only
 * integer list through one shared instance. GetStep turns a resolution into a stride over the
 * table, so coarser resolutions use only every second, fourth or eighth entry. FindClosestIndex
 * and FindClosestFrequency binary-search the table, snap the hit onto that stride and pick the
 * nearer of the two neighbouring grid entries. Every mutating list member throws
 * NotSupportedException, and the lookups rely on the table staying sorted.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZenveNo.Logic.HitRemCore
{
    public class OctaveFrequencies : ICollection<int>, IList<int>, IEnumerable<int>, IEnumerable
    {
        /// <summary>
        /// Index of 100 in the table; 16 is a multiple of 1, 2, 4 and 8, so this index lies on
        /// every resolution's grid.
        /// </summary>
        public const int DefaultStartIndex = 16;

        /// <summary>
        /// Index of 10000 in the table, and also a multiple of 8.
        /// </summary>
        public const int DefaultEndIndex = 176;

        /// <summary>
        /// Equals the table length, so the last valid index is 200; ICollection&lt;int&gt;.Count
        /// reports this value.
        /// </summary>
        public const int Count = 201;

        /// <summary>
        /// The private constructor makes this the only instance.
        /// </summary>
        public static readonly OctaveFrequencies Instance = new OctaveFrequencies();

        /// <summary>
        /// Array of octave frequency values
        /// </summary>
        public readonly int[] FrequencyArray = {
            63,
            65,
            67,
            69,

            71,
            73,
            75,
            77,

            80,
            82,
            84,
            87,
            89,
            92,
            94,
            97,
            100,
            103,
            106,
            109,
            112,
            115,
            119,

            122,
            125,
            130,
            133,
            137,
            141,
            145,
            150,
            154,
            160,
            163,
            168,
            173,
            178,
            183,
            188,
            194,
            200,
            205,
            211,
            218,
            224,
            230,
            237,
            244,
            250,
            259,
            266,
            274,
            282,

            290,
            299,
            307,
            315,
            325,
            335,
            345,
            355,
            365,
            376,

            387,
            400,
            410,
            422,
            434,
            447,
            460,
            473,
            487,
            500,
            520,
            530,
            550,
            560,
            580,
            600,
            610,

            630,
            650,
            670,
            690,
            710,
            730,
            750,
            770,
            800,
            820,
            840,
            870,
            890,
            920,
            940,
            970,

            1000,
            1030,
            1060,
            1090,

            1120,
            1150,
            1190,
            1220,
            1250,
            1300,

            1330,
            1370,
            1410,
            1450,
            1500,
            1540,
            1600,
            1630,
            1680,
            1730,
            1780,
            1830,
            1880,
            1940,
            2000,


            2050,
            2110,
            2180,
            2240,
            2300,
            2370,
            2440,
            2500,

            2590,
            2660,
            2740,
            2820,
            2900,
            3000,
            3070,
            3150,
            3250,
            3350,
            3450,
            3550,
            3650,
            3760,
            3870,

            4000,


            4100,
            4220,
            4340,
            4470,
            4600,
            4730,
            4870,
            5000,

            5200,
            5300,
            5500,
            5600,
            5800,
            6000,
            6100,
            6300,
            6500,
            6700,
            6900,
            7100,
            7300,
            7500,
            7700,
            8000,

            8200,
            8400,
            8700,
            9000,
            9200,
            9400,
            9700,

            10000,
            10300,

            10600,
            10900,
            11200,
            11500,
            11900,
            12200,
            12500,
            13000,
            13300,
            13700,
            14000,
            14500,
            15000,
            15400,
            16000,
            16300,
            16800,

            17300,
            18000,
            18300,
            18800,
            19400,
            20000,
        };

        private OctaveFrequencies() { }

        /// <summary>
        /// Get an index for an aproximate nearest frequency value
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <param name="resolution">Octave resolution</param>
        /// <returns>Index</returns>
        public int FindClosestIndex(int frequency, int resolution)
        {
            // On a miss, BinarySearch returns the bitwise complement of the insertion point, which
            // is the index of the first larger entry; the next lines recover that index.
            int i = Array.BinarySearch(FrequencyArray, frequency);

            int step = GetStep(resolution);

            if (i < 0)
            {
                i = ~i;
            }
            // Rounding up to the next multiple of step moves the candidate onto the resolution's
            // grid, and the grid entry below it is then at i - step.
            if (i % step != 0)
            {
                i = i + (step - i % step);
            }
            // Input above the last entry maps to the last band (the last index, 200, is a
            // multiple of every step).
            if (i >= FrequencyArray.Length)
            {
                return i - step;
            }

            // Only input at or below 63 reaches index 0, which has no lower neighbour, so it maps
            // to 0.
            if (i == 0)
            {
                return 0;
            }

            int fA = FrequencyArray[i];
            int fB = FrequencyArray[i - step];

            // Ties go to the upper entry. With step 8, the value 90 snaps from 13 to 16; 100 - 90
            // = 10 is not more than 90 - 80 = 10, so 16 is returned. The value 85 also reaches 16,
            // but 15 > 5, so 8 is returned.
            if (fA - frequency <= frequency - fB)
            {
                return i;
            }
            else
            {
                return i - step;
            }
        }

        /// <summary>
        /// Get an aproximate nearest frequency value
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <param name="resolution">Octave resolution</param>
        /// <returns>Frequency</returns>
        public int FindClosestFrequency(int frequency, int resolution)
        {
            // Uses the same search and snapping as FindClosestIndex but returns the entry, not its
            // index. For example, 1100 at resolution 6 lands on index 100; 1120 - 1100 = 20 is at
            // most 1100 - 1000 = 100, so 1120 is returned.
            int i = Array.BinarySearch(FrequencyArray, frequency);

            int step = GetStep(resolution);

            if (i < 0)
            {
                i = ~i;
            }
            if (i % step != 0)
            {
                i = i + (step - i % step);
            }
            // Input past the last entry falls back to the last grid entry, 20000.
            if (i >= FrequencyArray.Length)
            {
                return FrequencyArray[i - step];
            }

            if (i == 0)
            {
                return FrequencyArray[0];
            }

            int fA = FrequencyArray[i];
            int fB = FrequencyArray[i - step];

            if (fA - frequency <= frequency - fB)
            {
                return fA;
            }
            else
            {
                return fB;
            }
        }

        /// <summary>
        /// Maps a resolution to a stride over the table: 24 uses every entry, 12 every second, 6
        /// every fourth and 3 every eighth. Any other value throws ArgumentException.
        /// </summary>
        public int GetStep(int resolution)
        {
            switch (resolution)
            {
                case 24: return 1;
                case 12: return 2;
                case 6: return 4;
                case 3: return 8;
                default: throw new ArgumentException("");
            }
        }

        #region IList<int>, IEnumerable<int>, IEnumerable

        /// <summary>
        /// Returns the position of a present value. For an absent value it returns a negative
        /// number, the bitwise complement of its insertion point.
        /// </summary>
        public int IndexOf(int item)
        {
            return Array.BinarySearch(FrequencyArray, item);
        }

        public void Insert(int index, int item)
        {
            throw new NotSupportedException("This array cannot be changed");
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException("This array cannot be changed");
        }

        /// <summary>
        /// Reads go straight to the table, so an index outside 0 to 200 throws
        /// IndexOutOfRangeException; writes always throw.
        /// </summary>
        public int this[int index]
        {
            get
            {
                return FrequencyArray[index];
            }
            set
            {
                throw new NotSupportedException("This array cannot be changed");
            }
        }

        public void Add(int item)
        {
            throw new NotSupportedException("This array cannot be changed");
        }

        public void Clear()
        {
            throw new NotSupportedException("This array cannot be changed");
        }

        public bool Contains(int item)
        {
            return Array.BinarySearch(FrequencyArray, item) >= 0;
        }

        /// <summary>
        /// Copies all 201 entries, so the target array needs that much room from arrayIndex onward.
        /// </summary>
        public void CopyTo(int[] array, int arrayIndex)
        {
            FrequencyArray.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Implemented explicitly so it can share its name with the public constant Count; both
        /// give 201.
        /// </summary>
        int ICollection<int>.Count
        {
            get { return Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool Remove(int item)
        {
            throw new NotSupportedException("This array cannot be changed");
        }

        /// <summary>
        /// Enumerates the table in ascending order.
        /// </summary>
        public IEnumerator<int> GetEnumerator()
        {
            return ((IEnumerable<int>)FrequencyArray).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return FrequencyArray.GetEnumerator();
        }
        
        #endregion
    }
}
