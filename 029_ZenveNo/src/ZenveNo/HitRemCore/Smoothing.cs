/*
 * Smooths a spectrum by replacing each bin with a triangle-weighted mean of its neighbours. The
 * span widens in proportion to the bin index, with a minimum width near low bins. Only bins up to
 * Length/2 serve as right-hand neighbours, so bins above that are averaged from the left side
 * only.
 */
using System;

namespace ZenveNo.HitRemCore
{
    /// <summary>
    /// Different methods to smoothen a FFT signal.
    /// </summary>
    public static class Smoothing
    {
        /// <summary>
        /// Use an octave fractional smoothening.
        /// </summary>
        public static double[] SmoothFftOctave(double[] rawCurve)
        {
            const double octaveFraction = 1.0 / 12;
            double lSlopeFactor = 1 - 0.5 * octaveFraction;

            int length = rawCurve.Length;
            var smoothedCurve = new double[length];
            for (int f = 0; f < length; f++)
            {
                smoothedCurve[f] = rawCurve[f];
                double count = 1;

                // Example f=100: Convert rounds 95.83 to 96 and 104.35 to 104, giving borders 95
                // and 105. Weights on each side are 0, 0.2, 0.4, 0.6 and 0.8, so count reaches 5.
                // At f=10 the span 9..11 is narrower than 8 and becomes 5..13.
                int leftBorder = Convert.ToInt32(f*lSlopeFactor) - 1;
                int rightBorder = Convert.ToInt32(f/lSlopeFactor) + 1;
                if (rightBorder - leftBorder < 8)
                {
                    leftBorder -= 4;
                    rightBorder = leftBorder + 8;
                }
                if (leftBorder < 0) leftBorder = 0;
                if (rightBorder > rawCurve.Length/2)
                    rightBorder = rawCurve.Length/2;

                for (int l = leftBorder; l < f; l++)
                {
                    double weight = f - l;
                    // This division never sees zero: the loop only runs when leftBorder < f.
                    weight /= f - leftBorder;
                    weight = 1 - weight;

                    smoothedCurve[f] += weight * rawCurve[l];
                    count += weight;
                }
                for (int r = rightBorder; r > f; r--)
                {
                    double weight = r - f;
                    weight /= rightBorder - f;
                    weight = 1 - weight;

                    smoothedCurve[f] += weight * rawCurve[r];
                    count += weight;
                }

                smoothedCurve[f] /= count;
            }
            return smoothedCurve;
        }

    }
}
