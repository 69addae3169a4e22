/*
 * Applies one of five fixed correction filters, chosen by a FilterType value, and then a constant
 * output gain. Setting FilterType, which the constructor also does, checks the value against the
 * AcseptedTypes mask. It then builds a new filter, either a single biquad section or a two-section
 * CollectionFilter, and picks the matching gain from the stored fields. SingleSample and
 * MultipleSamples run that filter and then multiply by the gain, and Reset clears the filter's
 * delay state.
 */
using ZenveNo.HardwareControl.Audiometer;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using System;

namespace ZenveNo.FilterTools {
  public class MHAFilter : IFilter {
    /// <summary>
    /// Bitwise OR of the five handled FilterType values, used as a mask; a value that shares no bit
    /// with it is refused.
    /// </summary>
    public static readonly int AcseptedTypes = ((int)FilterType.FlatWithHearingAid1) | ((int)FilterType.FlatWithHearingAid3) | ((int)FilterType.FlatWithHearingAid4) | ((int)FilterType.FlatWithHearingAid5) | ((int)FilterType.FlatWithHearingAid6);
    FilterType filterType;
    IFilter filter;
    /// <summary>
    /// First-order section: a2 and b2 are 0, so BiquadFilter's x2 terms drop out.
    /// </summary>
    private double[] _24105_24508_24510_Numerator = new double[] { 1, -0.86679, 0.0, 1, -1, 0.0 };
    private double _24105_24508_24510_Gain = 0.93339;

    private double[] _24226_24541_Numerator = new double[] { 1, -1.7991, 0.81751, 1, -2.0, 1.0 };
    private double _24226_24541_Gain = 0.90415;

    private double[] _28550_28508_30136_Numerator = new double[] { 1, -0.86679, 0.0, 1, -1, 0.0 };
    private double[] _28550_28508_30136_Denomerator = new double[] { 1, -1.8485, 0.86742, 1, -2.0, 0.99999 };
    private double _28550_2508_30136_Gain = 0.8671;

    private double[] _29007_24327_30420_Numerator = new double[] { 1, -1.7501, 0.76805, 1, -2.0, 1.0 };
    private double[] _29007_24327_30420_Denomerator = new double[] { 1, -1.8777, 0.89692, 1, -2.0, 1.0 };
    private double _29007_24327_30420_Gain = 0.8299925814131704;

    private double[] _HB_Wide_120_Numerator = new double[] { 1, -1.6011, 0.66837, 1, -2.0, 1.0 };
    private double[] _HB_Wide_120_Denomerator = new double[] { 1, -1.7991, 0.81751, 1, -2.0, 1.0 };
    private double _HB_Wide_120_Gain = 0.73902267;

    public MHAFilter(FilterType filterType) {
      this.FilterType = filterType;
    }

    public FilterType FilterType {
      get {
        return filterType;
      }
      set {
        // A value with no bit in common with the mask throws ArgumentException before filterType,
        // filter or gain change.
        if (((int)value & AcseptedTypes) == 0) {
          throw new ArgumentException("Not a Filter.");
        }
        filterType = value;

        // Masking removes any bits outside AcseptedTypes, so the switch sees only the handled part
        // of the value.
        FilterType whiteType = (FilterType)((int)this.filterType & AcseptedTypes);
        switch (whiteType) {
          case FilterType.FlatWithHearingAid1:
            // Each case creates new BiquadFilter objects, so changing the type also restarts from
            // zeroed delay state.
            this.filter = new CollectionFilter(new IFilter[] { new BiquadFilter(_HB_Wide_120_Numerator), new BiquadFilter(_HB_Wide_120_Denomerator) });
            gain = _HB_Wide_120_Gain;
            break;
          case FilterType.FlatWithHearingAid3:
            this.filter = new BiquadFilter(_24105_24508_24510_Numerator);
            gain = _24105_24508_24510_Gain;
            break;
          case FilterType.FlatWithHearingAid4:
            this.filter = new BiquadFilter(_24226_24541_Numerator);
            gain = _24226_24541_Gain;
            break;
          case FilterType.FlatWithHearingAid5:
            this.filter = new CollectionFilter(new IFilter[] { new BiquadFilter(_28550_28508_30136_Numerator), new BiquadFilter(_28550_28508_30136_Denomerator) });
            gain = _28550_2508_30136_Gain;
            break;
          case FilterType.FlatWithHearingAid6:
            this.filter = new CollectionFilter(new IFilter[] { new BiquadFilter(_29007_24327_30420_Numerator), new BiquadFilter(_29007_24327_30420_Denomerator) });
            gain = _29007_24327_30420_Gain;
            break;
        }
      }
    }

    /// <summary>
    /// Assigned only in the FilterType setter, together with filter, so the two change together.
    /// </summary>
    double gain;

    public double SingleSample(double sample) {
      return this.filter.SingleSample(sample) * gain;
    }

    public void MultipleSamples(double[] samples) {
      this.filter.MultipleSamples(samples);

      // The gain is applied after the whole block has been filtered, the same order SingleSample
      // uses.
      for (int i = 0; i < samples.Length; i++) {
        samples[i] *= gain;
      }
    }

    public void Reset() {
      filter.Reset();
    }
  }
}
