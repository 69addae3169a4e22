namespace ZenveNo.FilterTools {
  /// <summary>
  /// Two second-order IIR sections in series followed by a constant gain, as the narrow-band noise
  /// band-pass filters are made (NarrowbandNoiseFilters.CreateFilter).
  /// </summary>
  public class DoubleSimpleIirFilter : FilterBase {
    readonly double[] first;
    readonly double[] second;
    readonly double gain;

    /// <summary>
    /// States of the two sections (direct form II), index 0 the previous and 1 the one before.
    /// </summary>
    readonly double[] firstStates = new double[2];
    readonly double[] secondStates = new double[2];

    /// <summary>
    /// Initializes a new instance of the <see cref="DoubleSimpleIirFilter"/> class.
    /// </summary>
    /// <param name="first">First section (length: 6): 1 a1 a2 b1 0 b2, the denominator
    /// 1 + a1·z^-1 + a2·z^-2 and the numerator 1 + b1·z^-1 + b2·z^-2.</param>
    /// <param name="second">Second section, the same layout.</param>
    /// <param name="gain">Factor applied to the output.</param>
    public DoubleSimpleIirFilter(double[] first, double[] second, double gain) {
      this.first = first;
      this.second = second;
      this.gain = gain;
    }

    public override double SingleSample(double sample) {
      return Section(second, secondStates, Section(first, firstStates, sample)) * gain;
    }

    public override void Reset() {
      firstStates[0] = firstStates[1] = 0;
      secondStates[0] = secondStates[1] = 0;
    }

    static double Section(double[] c, double[] states, double sample) {
      double x0 = sample - states[0] * c[1] - states[1] * c[2];
      double filteredSample = x0 + states[0] * c[3] + states[1] * c[5];
      states[1] = states[0];
      states[0] = x0;
      return filteredSample;
    }
  }
}
