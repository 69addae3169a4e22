using System;

namespace ZenveNo.FilterTools {
  /// <summary>
  /// Class for IIR digital filters of order 2.
  /// </summary>
  public class BiquadFilter : FilterBase {

    /// <summary>
    /// Filter order.
    /// </summary>
    const int filterOrder = 3;    // Filter order

    /// <summary>
    /// Filter coefficient a1.
    /// </summary>
    readonly double a1;

    /// <summary>
    /// Filter coefficient a2.
    /// </summary>
    readonly double a2;

    /// <summary>
    /// Filter coefficient b0.
    /// </summary>
    readonly double b0;

    /// <summary>
    /// Filter coefficient b1.
    /// </summary>
    readonly double b1;

    /// <summary>
    /// Filter coefficient b2.
    /// </summary>
    readonly double b2;

    /// <summary>
    /// Previous sample.
    /// </summary>
    double x1;

    /// <summary>
    /// Before previous sample.
    /// </summary>
    double x2;

    /// <summary>
    /// Initializes a new instance of the <see cref="BiquadFilter"/> class.
    /// </summary>
    /// <param name="coefficients">Filter coefficients (length: 6): a0 a1 a2 b0 b1 b2</param>
    public BiquadFilter(params double[] coefficients) {
      // The params signature allows both BiquadFilter(array) and six separate arguments. A null
      // array is still possible when it is passed explicitly.
      if (coefficients == null) {
        throw new ArgumentNullException("coefficients");
      }

      if (coefficients.Length != 6) {
        throw new ArgumentException("Wrong number of coefficients");
      }

      // The update in SingleSample never divides by index 0, so the coefficients must already be
      // scaled so that it is exactly 1. Even a rounded 0.9999999 is rejected.
      if (coefficients[0] != 1) {
        throw new ArgumentException("a0");
      }

      a1 = coefficients[1];
      a2 = coefficients[2];
      b0 = coefficients[3];
      b1 = coefficients[4];
      b2 = coefficients[5];
    }

    /// <summary>
    /// Apply a filter for a single sample.
    /// </summary>
    /// <param name="sample">The sample.</param>
    /// <returns>The filtered sample.</returns>
    public override double SingleSample(double sample) {
      // Compute the new filter state x(n)
      double x0 = sample - x1 * a1 - x2 * a2;

      // This is a single shared delay line: x1 and x2 hold past internal states, not past inputs
      // or outputs. That is why the feedback term is computed first and the weights are applied to
      // the same states.
      double filteredSample = x0 * b0 + x1 * b1 + x2 * b2;

      // The states are shifted only after the output is computed, because the output still needs
      // the old x1 and x2.
      x2 = x1;
      x1 = x0;

      return filteredSample;
    }

    /// <summary>
    /// Apply a filter for multiple samples.
    /// </summary>
    /// <param name="samples">The samples.</param>
    public override void MultipleSamples(double[] samples) {
      if (samples == null) {
        return;
      }

      // This repeats the SingleSample arithmetic inline for each element. Any change to the
      // recurrence must be made in both places, or block and per-sample results will differ.
      for (int i = 0; i < samples.Length; i++) {
        // Compute the new filter state x(n)
        double x0 = samples[i] - x1 * a1 - x2 * a2;

        samples[i] = x0 * b0 + x1 * b1 + x2 * b2;

        x2 = x1;
        x1 = x0;
      }
    }

    /// <summary>
    /// Reset the filter state.
    /// </summary>
    public override void Reset() {
      // Clearing the states makes the next sample behave as if the input had been zero before it.
      x1 = 0;
      x2 = 0;
    }
  }
}
