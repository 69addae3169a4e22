namespace ZenveNo.FilterTools {
  /// <summary>
  /// Class for an EQuivalent Free Field (EQFF) correction.
  /// </summary>
  public class EquivalentFreeFieldFilter : IFilter {
    /// <summary>
    /// Correction filter.
    /// </summary>
    BiquadFilter[] filters;

    /// <summary>
    /// Gain of the filter.
    /// </summary>
    readonly double gain;

    /// <summary>
    /// Initializes a new instance of the <see cref="EquivalentFreeFieldFilter"/> class.
    /// </summary>
    /// <param name="coefficients">Filter coefficients.</param>
    /// <param name="gain">Filter gain.</param>
    public EquivalentFreeFieldFilter(double[][] coefficients, double gain) {

      // coefficients must be non-null, and every row must satisfy the BiquadFilter checks (six
      // values, index 0 equal to 1). Otherwise construction throws.
      this.gain = gain;

      filters = new BiquadFilter[coefficients.Length];

      for (int i = 0; i < coefficients.Length; i++) {
        filters[i] = new BiquadFilter(coefficients[i]);
      }
    }

    /// <summary>
    /// Apply the filter for a single sample.
    /// </summary>
    /// <param name="sample">The sample.</param>
    /// <returns>The filtered sample.</returns>
    public double SingleSample(double sample) {
      double filteredSample = sample;

      // The gain is applied once, after the whole cascade, not per stage.
      foreach (BiquadFilter filter in filters) {
        filteredSample = filter.SingleSample(filteredSample);
      }

      return filteredSample * gain;
    }

    /// <summary>
    /// Apply the filter for multiple samples.
    /// </summary>
    /// <param name="samples">The samples.</param>
    public void MultipleSamples(double[] samples) {
      // Stages run in place over the whole buffer one after another, and the gain is then applied
      // in a second pass. A null samples array causes an exception here.
      foreach (BiquadFilter filter in filters) {
        filter.MultipleSamples(samples);
      }

      // Multiply by gain
      for (int i = 0; i < samples.Length; i++) {
        samples[i] *= gain;
      }
    }

    /// <summary>
    /// Reset the filter.
    /// </summary>
    public void Reset() {
      foreach (BiquadFilter filter in filters) {
        filter.Reset();
      }
    }
  }
}
