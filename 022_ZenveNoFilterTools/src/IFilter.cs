namespace ZenveNo.FilterTools {
  /// <summary>
  /// Interface for the implementation of digital filters.
  /// </summary>
  public interface IFilter {

    /// <summary>
    /// Apply a filter of a single sample.
    /// </summary>
    /// <param name="sample">The sample.</param>
    /// <returns>The filtered sample.</returns>
    double SingleSample(double sample);

    /// <summary>
    /// Apply a filter of multiple samples.
    /// </summary>
    /// <param name="samples">The samples.</param>
    void MultipleSamples(double[] samples);

    /// <summary>
    /// Reset the states of the digital filter (delay).
    /// </summary>
    void Reset();
  }
}
