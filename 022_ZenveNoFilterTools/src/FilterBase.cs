namespace ZenveNo.FilterTools {
  /// <summary>
  /// Base class for implementation of digital filters.
  /// </summary>
  public abstract class FilterBase : IFilter {

    /// <summary>
    /// Apply a filter for a single sample.
    /// </summary>
    /// <param name="sample">The sample.</param>
    /// <returns>The filtered sample.</returns>
    public abstract double SingleSample(double sample);

    /// <summary>
    /// Apply a filter for multiple samples.
    /// </summary>
    /// <param name="samples">The samples.</param>
    public virtual void MultipleSamples(double[] samples) {
      // A null array is ignored rather than rejected, so chained callers can pass null without a
      // check.
      if (samples == null) {
        return;
      }

      // The array is filtered in place and the filter state carries across calls. Consecutive
      // blocks therefore behave like one continuous signal until Reset.
      for (int i = 0; i < samples.Length; i++) {
        samples[i] = SingleSample(samples[i]);
      }
    }

    /// <summary>
    /// Reset the states of the digital filter (delay).
    /// </summary>
    public abstract void Reset();
  }
}
