/*
 * Produces window coefficient arrays. Only Rectangular and Blackman_Harris are built; every other
 * WindowType falls to the default case and throws NotSupportedException.
 */
using System;

namespace Windowing
{
  class WindowFunctions
	{
      public enum WindowType
      {
          Rectangular = 0,
          Hamming = 1,
          Hann = 2,
          Blackman = 3,
          BlackmanNuttall = 4,
          Nuttall = 5,
          Blackman_Harris = 6,
          FlatTop = 7
      }

      /// <summary>
      /// Create windowing function.
      /// </summary>
      /// <param name="size">Number of samples in window.</param>
      /// <param name="window">Type of windowing function.</param>
      /// <returns>Array of factors to multiply with non-windowed signal sample.</returns>
      public static double[] CreateWindow(int size, WindowType window)
      {
          switch (window)
          {
              case WindowType.Rectangular:
                  // A size of zero returns an empty array.
                  double[] rectangular = new double[size];
                  for (int i = 0; i < size; i++)
                      rectangular[i] = 1;
                  return rectangular;
              case WindowType.Blackman_Harris:
                  double[] blackmanharris = new double[size];
                  const double c0 = 0.35875;
                  const double c1 = 0.48829;
                  const double c2 = 0.14128;
                  const double c3 = 0.01168;
                  // Angles step by 2π/(size-1) so both ends get the same value. At i=0 the sum is
                  // 0.35875-0.48829+0.14128-0.01168 = 0.00006, and at i=(size-1)/2 for odd sizes
                  // the angle is π and the terms add to 1.0. A size of 1 divides by zero and
                  // yields NaN.
                  double tableSize1b = 2 * Math.PI / (size - 1);
                  double tableSize2b = 2d * tableSize1b;
                  double tableSize3b = 3d * tableSize1b;
                  for (int i = 0; i < size; i++)
                      blackmanharris[i] = c0 - c1 * Math.Cos(tableSize1b * i) + c2 * Math.Cos(tableSize2b * i) - c3 * Math.Cos(tableSize3b * i);
                  return blackmanharris;
              default:
                  throw new NotSupportedException("Window " + window + " is not supported.");
          }
      }
 	}
}
