using System;
using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.REM.TestData;

namespace ZenveNo.HitRemCommon
{
    /// <summary>
    /// Curve helpers the HIT and REM curve views share: smoothing over neighbouring bands of the
    /// preferred-frequency table and the SPL to HL conversion.
    /// </summary>
    public static class HITREMTools
    {
        /// <summary>
        /// Preferred frequencies as defined in ANSI S3.6 (the HIT curve views' table); the
        /// measured curves' frequencies (the 1/24-octave grid) are entries of it.
        /// </summary>
        private static readonly double[] PreferredFrequencies =
        {
            63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 80, 81, 82, 83,
            84, 85, 87, 88, 89, 90, 92, 93, 94, 95, 97, 98, 100, 101, 103, 104, 106, 107, 109, 110,
            112, 113, 115, 117, 119, 120, 122, 123, 125, 127, 130, 131, 133, 135, 137, 139, 141, 143, 145, 147,
            150, 152, 154, 157, 160, 161, 163, 165, 168, 170, 173, 175, 178, 180, 183, 185, 188, 191, 194, 197,
            200, 202, 205, 208, 211, 214, 218, 221, 224, 227, 230, 233, 237, 240, 244, 247, 250, 254, 259, 262,
            266, 270, 274, 278, 282, 286, 290, 294, 299, 303, 307, 311, 315, 320, 325, 330, 335, 340, 345, 350,
            355, 360, 365, 370, 376, 381, 387, 393, 400, 405, 410, 416, 422, 428, 434, 440, 447, 453, 460, 466,
            473, 480, 487, 493, 500, 510, 520, 525, 530, 540, 550, 555, 560, 570, 580, 590, 600, 605, 610, 620,
            630, 640, 650, 660, 670, 680, 690, 700, 710, 720, 730, 740, 750, 760, 770, 785, 800, 810, 820, 830,
            840, 855, 870, 880, 890, 905, 920, 930, 940, 955, 970, 985, 1000, 1015, 1030, 1045, 1060, 1075, 1090, 1105,
            1120, 1135, 1150, 1170, 1190, 1205, 1220, 1235, 1250, 1275, 1300, 1315, 1330, 1350, 1370, 1390, 1410, 1430, 1450, 1475,
            1500, 1520, 1540, 1570, 1600, 1615, 1630, 1655, 1680, 1705, 1730, 1755, 1780, 1805, 1830, 1855, 1880, 1910, 1940, 1970,
            2000, 2025, 2050, 2080, 2110, 2145, 2180, 2210, 2240, 2270, 2300, 2335, 2370, 2405, 2440, 2470, 2500, 2545, 2590, 2625,
            2660, 2700, 2740, 2780, 2820, 2860, 2900, 2950, 3000, 3035, 3070, 3110, 3150, 3200, 3250, 3300, 3350, 3400, 3450, 3500,
            3550, 3600, 3650, 3705, 3760, 3815, 3870, 3934, 4000, 4050, 4100, 4160, 4220, 4280, 4340, 4405, 4470, 4535, 4600, 4665,
            4730, 4799, 4870, 4935, 5000, 5099, 5200, 5250, 5300, 5399, 5500, 5550, 5600, 5699, 5800, 5899, 6000, 6050, 6100, 6199,
            6300, 6399, 6500, 6599, 6700, 6799, 6900, 6999, 7100, 7199, 7300, 7399, 7500, 7599, 7700, 7849, 8000, 8099, 8200, 8299,
            8400, 8549, 8700, 8849, 9000, 9099, 9200, 9299, 9400, 9549, 9700, 9849, 10000, 10149, 10300, 10449, 10600, 10749, 10900, 11049,
            11200, 11349, 11500, 11698, 11900, 12049, 12200, 12349, 12500, 12748, 13000, 13149, 13300, 13499, 13700, 13849, 14000, 14248, 14500, 14748,
            15000, 15199, 15400, 15697, 16000, 16149, 16300, 16548, 16800, 17048, 17300, 17647, 18000, 18149, 18300, 18548, 18800, 19098, 19400, 19698,
            20000
        };

        /// <summary>
        /// Smooths the curve: each measured point becomes the mean, over every whole hertz, of the
        /// curve interpolated linearly between its points, from the table entry smoothingFactor
        /// steps below the point's band up to (not including) the entry smoothingFactor steps
        /// above it. A factor outside 1 to 10 copies the points unchanged; an empty curve gives an
        /// empty one. The points must lie on table entries, in rising order.
        /// </summary>
        public static void SmoothData(int smoothingFactor, List<XYPoint> data, ref List<XYPoint> newData)
        {
            newData.Clear();
            if (data.Count < 1)
            {
                return;
            }
            if (smoothingFactor < 1 || smoothingFactor > 10 || data.Count < 2)
            {
                newData.AddRange(data);
                return;
            }
            int first = Array.IndexOf(PreferredFrequencies, Math.Round(data[0].X));
            int last = Array.IndexOf(PreferredFrequencies, Math.Round(data[data.Count - 1].X));
            int lowest = (int)PreferredFrequencies[Math.Max(first - smoothingFactor - 1, 0)];
            int highest = (int)PreferredFrequencies[Math.Min(last + smoothingFactor, PreferredFrequencies.Length - 1)];

            // The curve at every whole hertz from lowest up to highest, held flat beyond its ends.
            double[] interpolated = new double[highest - lowest + 1];
            int point = 0;
            for (int i = 0; i < interpolated.Length; i++)
            {
                double frequency = lowest + i;
                while (point + 1 < data.Count && data[point + 1].X <= frequency)
                {
                    point++;
                }
                if (frequency <= data[0].X)
                {
                    interpolated[i] = data[0].Y;
                }
                else if (point + 1 >= data.Count)
                {
                    interpolated[i] = data[data.Count - 1].Y;
                }
                else
                {
                    XYPoint left = data[point];
                    XYPoint right = data[point + 1];
                    interpolated[i] = (right.Y - left.Y) * (frequency - left.X) / (right.X - left.X) + left.Y;
                }
            }

            foreach (XYPoint p in data)
            {
                int band = Array.IndexOf(PreferredFrequencies, Math.Round(p.X));
                if (band < 0)
                {
                    newData.Add(p);
                    continue;
                }
                int from = (int)PreferredFrequencies[Math.Max(band - smoothingFactor, 0)] - lowest;
                int to = (int)PreferredFrequencies[Math.Min(band + smoothingFactor, PreferredFrequencies.Length - 1)] - lowest;
                double sum = 0;
                int count = 0;
                for (int k = from; k < to; k++)
                {
                    sum += interpolated[k];
                    count++;
                }
                newData.Add(new XYPoint(p.X, count > 0 ? sum / count : p.Y));
            }
        }

        /// <summary>
        /// The curve in dB HL: each point minus the conversion value (the SPL of 0 dB HL, one a
        /// frequency of SessionData.ConversionFrequencies) at the nearest frequency. Without
        /// conversion values the points are copied.
        /// </summary>
        public static List<XYPoint> ConvertSPLtoHL(IEnumerable<XYPoint> list, double[] conversionValues)
        {
            List<XYPoint> result = new List<XYPoint>();
            foreach (XYPoint p in list)
            {
                if (conversionValues == null)
                {
                    result.Add(p);
                    continue;
                }
                int nearest = 0;
                for (int i = 1; i < SessionData.ConversionFrequencies.Length && i < conversionValues.Length; i++)
                {
                    if (Math.Abs(SessionData.ConversionFrequencies[i] - p.X) < Math.Abs(SessionData.ConversionFrequencies[nearest] - p.X))
                    {
                        nearest = i;
                    }
                }
                result.Add(new XYPoint(p.X, p.Y - conversionValues[nearest]));
            }
            return result;
        }
    }
}
