// Stand-in for MathNet.Numerics.Transformations.RealFourierTransformation of the Math.NET Iridium
// library: the forward transform of a real signal, unscaled, as the full spectrum.
using System;

namespace MathNet.Numerics.Transformations
{
    public class RealFourierTransformation
    {
        /// <summary>
        /// X[k] = sum of x[n]·e^(-2πikn/N) for k = 0..N-1; a length that is not a power of two is
        /// transformed directly.
        /// </summary>
        public void TransformForward(double[] samples, out double[] fftReal, out double[] fftImag)
        {
            int n = samples.Length;
            fftReal = (double[])samples.Clone();
            fftImag = new double[n];
            if (n == 0 || (n & (n - 1)) != 0)
            {
                Direct(samples, fftReal, fftImag);
                return;
            }
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                {
                    j ^= bit;
                }
                j ^= bit;
                if (i < j)
                {
                    double t = fftReal[i];
                    fftReal[i] = fftReal[j];
                    fftReal[j] = t;
                }
            }
            for (int length = 2; length <= n; length <<= 1)
            {
                double angle = -2 * Math.PI / length;
                for (int start = 0; start < n; start += length)
                {
                    for (int k = 0; k < length / 2; k++)
                    {
                        double wr = Math.Cos(angle * k);
                        double wi = Math.Sin(angle * k);
                        int a = start + k;
                        int b = a + length / 2;
                        double br = fftReal[b] * wr - fftImag[b] * wi;
                        double bi = fftReal[b] * wi + fftImag[b] * wr;
                        fftReal[b] = fftReal[a] - br;
                        fftImag[b] = fftImag[a] - bi;
                        fftReal[a] += br;
                        fftImag[a] += bi;
                    }
                }
            }
        }

        private static void Direct(double[] samples, double[] re, double[] im)
        {
            int n = samples.Length;
            for (int k = 0; k < n; k++)
            {
                double sr = 0;
                double si = 0;
                for (int t = 0; t < n; t++)
                {
                    double angle = -2 * Math.PI * k * t / n;
                    sr += samples[t] * Math.Cos(angle);
                    si += samples[t] * Math.Sin(angle);
                }
                re[k] = sr;
                im[k] = si;
            }
        }
    }
}
