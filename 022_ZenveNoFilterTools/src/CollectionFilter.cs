using System;

namespace ZenveNo.FilterTools {
  /// <summary>
  /// Class for a digital filter consisting of a collection of single digital filters.
  /// Compared to a single filter with the same order, the collection has better 
  /// numeric stability.
  /// </summary>
  public class CollectionFilter : IFilter {
    /// <summary>
    /// Collection of digital filters.
    /// </summary>
    IFilter[] filters;

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectionFilter"/> class.
    /// </summary>
    /// <param name="filters">The filters.</param>
    public CollectionFilter(IFilter[] filters) {
      // The array is stored as given, not copied, so later changes the caller makes to it also
      // change this filter.
      this.filters = filters;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectionFilter"/> class.
    /// </summary>
    public CollectionFilter() {
    }

    /// <summary>
    /// Adds a filter to the collection.
    /// </summary>
    /// <param name="filter">The filter that should be added.</param>
    public void AddFilter(IFilter filter) {
      // The first filter added creates a one-element array. Later additions copy the whole array,
      // which costs O(n) per add.
      if (filters == null) {
        filters = new IFilter[1];
        filters[0] = filter;

        return;
      }

      IFilter[] oldFilters = filters;

      filters = new IFilter[oldFilters.Length + 1];
      oldFilters.CopyTo(filters, 0);
      filters[oldFilters.Length] = filter;
    }

    /// <summary>
    /// Gets the number of filters.
    /// </summary>
    public int Count {
      get {
        if (filters == null) {
          return 0;
        }

        return filters.Length;
      }
    }

    /// <summary>
    /// Apply a filter for a single sample.
    /// </summary>
    /// <param name="sample">The sample.</param>
    /// <returns>The filtered sample.</returns>
    public double SingleSample(double sample) {
      double tempSample = sample;

      if (filters == null) {
        return tempSample;
      }

      // Filters run in series in array order. Null entries are skipped, so they act as a
      // pass-through.
      foreach (IFilter filter in filters) {
        if (filter != null) {
          tempSample = filter.SingleSample(tempSample);
        }
      }

      return tempSample;
    }

    /// <summary>
    /// Apply a filter for multiple samples.
    /// </summary>
    /// <param name="samples">The samples.</param>
    public void MultipleSamples(double[] samples) {
      if (filters == null) {
        return;
      }

      // Each filter processes the whole buffer before the next one starts. Because every stage
      // keeps its own state, the result matches running SingleSample through the chain for every
      // sample.
      foreach (IFilter filter in filters) {
        if (filter != null) {
          filter.MultipleSamples(samples);
        }
      }
    }

    /// <summary>
    /// Reset the states of the digital filter (delay).
    /// </summary>
    public void Reset() {
      if (filters == null) {
        return;
      }

      foreach (IFilter filter in filters) {
        if (filter != null) {
          filter.Reset();
        }
      }
    }
  }
}
