using System;

namespace ZenveNo.FilterTools {
  /// <summary>
  /// Calculation of biquadratic IIR filters
  /// </summary>
  public static class BiquadCoeffients {
    public enum Type { Peak, SinglePoleAllpass, TwoPoleAllpass, BandPass, LowPass, HighPass, LowShelf, HighShelf };

    /// <summary>
    /// Calculate the coefficients of a high-pass filter.
    /// </summary>
    /// <param name="samplingFrequency">Sampling frequency (sampling rate).</param>
    /// <param name="frequency">Filter frequency.</param>
    /// <param name="gain">Gain of the passband.</param>
    /// <param name="relativeBandwidth">Relative bandwidth</param>
    /// <returns>Vector with the 6 coefficients in the following order: a0 a1 a2 b0 b1 b2.</returns>
    public static double[] HighPass(double samplingFrequency, double frequency, double gain, double relativeBandwidth) {
      return Factory(samplingFrequency, Type.HighPass, frequency, gain, relativeBandwidth);
    }

    /// <summary>
    /// Calculate the coefficients of a low-pass filter.
    /// </summary>
    /// <param name="samplingFrequency">Sampling frequency (sampling rate).</param>
    /// <param name="frequency">Filter frequency.</param>
    /// <param name="gain">Gain of the passband.</param>
    /// <param name="relativeBandwidth">Relative bandwidth</param>
    /// <returns>Vector with the 6 coefficients in the following order: a0 a1 a2 b0 b1 b2.</returns>
    public static double[] LowPass(double samplingFrequency, double frequency, double gain, double relativeBandwidth) {
      return Factory(samplingFrequency, Type.LowPass, frequency, gain, relativeBandwidth);
    }

    /// <summary>
    /// Calculate the coefficients of a band-pass filter.
    /// </summary>
    /// <param name="samplingFrequency">Sampling frequency (sampling rate).</param>
    /// <param name="frequency">Filter frequency.</param>
    /// <param name="gain">Gain of the passband.</param>
    /// <param name="relativeBandwidth">Relative bandwidth</param>
    /// <returns>Vector with the 6 coefficients in the following order: a0 a1 a2 b0 b1 b2.</returns>
    public static double[] BandPass(double samplingFrequency, double frequency, double gain, double relativeBandwidth) {
      return Factory(samplingFrequency, Type.BandPass, frequency, gain, relativeBandwidth);
    }

    /// <summary>
    /// Calculate the coefficients of a biquadratic IIR filter.
    /// </summary>
    /// <param name="samplingFrequency">Sampling frequency (sampling rate).</param>
    /// <param name="filterType">Type of the filter.</param>
    /// <param name="frequency">Filter frequency.</param>
    /// <param name="gain">Gain of the passband.</param>
    /// <param name="relativeBandwidth">Relative bandwidth</param>
    /// <returns>Vector with the 6 coefficients in the following order: a0 a1 a2 b0 b1 b2.</returns>
    static double[] Factory(double samplingFrequency, Type filterType, double frequency, double gain, double relativeBandwidth) {
      // Gain in dB is turned into an amplitude factor using 40 rather than 20, so A is the square
      // root of the linear gain. For example, gain 6 dB gives A = 10^0.15 ≈ 1.413.
      double A = Math.Pow(10.0, gain / 40.0);
      // Angular frequency
      double w0 = 2 * Math.PI * (frequency / samplingFrequency);     // Angular frequency for normalized frequency (0..1)
      double sinw0 = Math.Sin(w0);
      double cosw0 = Math.Cos(w0);
      // relativeBandwidth divides here and in sqrtA, so zero yields infinities. Peak, band-pass,
      // low-pass, high-pass and both shelves depend on it.
      double alpha = sinw0 / (2 * relativeBandwidth);
      double sqrtA = Math.Sqrt(A) / relativeBandwidth;
      // Only the single-pole all-pass case uses e.
      double e = Math.Exp(-w0);

      double a0, a1, a2, b0, b1, b2;

      // Each case fills the six values in the order returned: indices 0..2 as a0..a2 and 3..5 as
      // b0..b2. BiquadFilter uses indices 1..2 on past states as feedback and 3..5 as output
      // weights.
      switch (filterType) {
        case Type.Peak:
          a0 = (1.0 + alpha * A);
          a1 = (-2.0 * cosw0);
          a2 = (1.0 - alpha * A);
          b0 = (1.0 + alpha / A);
          b1 = (2.0 * cosw0);
          b2 = (-1.0 + alpha / A);
          break;
        case Type.SinglePoleAllpass:
          a0 = e;
          a1 = -1.0;
          a2 = 0.0;
          b0 = 1.0;
          b1 = e;
          b2 = 0.0;
          break;
        case Type.TwoPoleAllpass:
          a0 = (1.0 - sinw0);
          a1 = (-2.0 * cosw0);
          a2 = (1 + sinw0);
          b0 = (1 + sinw0);
          b1 = (2.0 * cosw0);
          b2 = (sinw0 - 1);
          break;
        case Type.BandPass:
          a0 = (alpha);
          a1 = (0.0);
          a2 = (-alpha);
          b0 = (1 + alpha);
          b1 = (2 * cosw0);
          b2 = (alpha - 1);
          break;
        case Type.LowPass:
          a0 = (1.0 - cosw0) / 2.0;
          a1 = (1.0 - cosw0);
          a2 = (1.0 - cosw0) / 2.0;
          b0 = (1.0 + alpha);
          b1 = (2 * cosw0);
          b2 = (alpha - 1);
          break;
        case Type.HighPass:
          a0 = (1.0 + cosw0) / 2.0;
          a1 = (-(cosw0 + 1.0));
          a2 = (1.0 + cosw0) / 2.0;
          b0 = (1.0 + alpha);
          b1 = (2 * cosw0);
          b2 = (alpha - 1);
          break;
        case Type.LowShelf:
          a0 = (A * ((A + 1) - (A - 1) * cosw0 + sqrtA * sinw0));
          a1 = (2 * A * ((A - 1) - (A + 1) * cosw0));
          a2 = (A * ((A + 1) - (A - 1) * cosw0 - sqrtA * sinw0));
          b0 = (A + 1 + (A - 1) * cosw0 + sqrtA * sinw0);
          b1 = (2 * ((A - 1) + (A + 1) * cosw0));
          b2 = (-(A + 1 + (A - 1) * cosw0 - sqrtA * sinw0));
          break;
        case Type.HighShelf:
          a0 = (A * ((A + 1) + (A - 1) * cosw0 + sqrtA * sinw0));
          a1 = (-2 * A * ((A - 1) + (A + 1) * cosw0));
          a2 = (A * ((A + 1) + (A - 1) * cosw0 - sqrtA * sinw0));
          b0 = (A + 1 - (A - 1) * cosw0 + sqrtA * sinw0);
          b1 = (-2 * ((A - 1) - (A + 1) * cosw0));
          b2 = (-(A + 1 - (A - 1) * cosw0 - sqrtA * sinw0));
          break;
        // Reached only by integer values cast to Type that match none of the declared members.
        default:
          throw new ArgumentException();
      }

      // BiquadFilter rejects any array whose index 0 is not exactly 1, so these values must be
      // scaled so that index 0 equals 1 before they are passed to it.
      double[] coefficients = new double[6];
      coefficients[0] = a0;
      coefficients[1] = a1;
      coefficients[2] = a2;
      coefficients[3] = b0;
      coefficients[4] = b1;
      coefficients[5] = b2;

      return coefficients;
    }
  }
}
