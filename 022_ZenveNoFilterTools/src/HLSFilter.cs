/*
 * Splits each input sample across a parallel bank of seven band filters and returns the weighted
 * sum of their outputs. The constructor builds one cascade of biquad sections per octave band and
 * maps the band frequencies 125, 250, ..., 8000 to band indices. SetHearingLossLevel turns a level
 * for one band into a linear weight. SingleSample feeds the same input to every band, scales each
 * band output by its fixed gainAdjustment entry and its weight, and adds the results. Each band
 * keeps its own delay state, so samples must arrive in stream order, and Reset clears only that
 * state, not the weights.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.FilterTools {
  public class HLSFilter : IFilter {
    /// <summary>
    /// Keys are the exact integer band frequencies; SetHearingLossLevel rejects any other integer.
    /// </summary>
    private Dictionary<int, int> frequencyIndexMapping;
    /// <summary>
    /// Linear weight per band, 1.0 until set, which is the same as a level of 0 because 10^0 = 1.
    /// </summary>
    private double[] hearingLossLevels;
    private IFilter[] filters;

    /// <summary>
    /// Fixed output factor per band, indexed like filters; entry i scales band i in SingleSample.
    /// </summary>
    private double[] gainAdjustment = new double[] { 1.638568808415286e-08, 1.337670196637713e-08, 2.125571388113448e-07, 3.219575361175462e-06, 4.629447109402047e-05, 0.0006068174285289826, 0.3071191451107139 };
    
    /// <summary>
    /// Each array is one biquad section in BiquadFilter order. The leading 1 is the a0 that
    /// BiquadFilter requires, the next two values enter the recursive state update, and the last
    /// three weight the output.
    /// </summary>
    private double[] _125Coeff1 = new double[] { 1, -1.958241629715905, 0.9587505536210635, 1, 2.00000005864467, 1.000000008762884 };
    private double[] _125Coeff2 = new double[] { 1, -1.982189818946908, 0.9827049667061608, 1, 1.999999941355333, 0.9999999912371172 };

    private double[] _250Coeff1 = new double[] { 1, -1.974044575574721, 0.9755936395183255, 1, 1.999999997032243, 0.9999999914810037 };
    private double[] _250Coeff2 = new double[] { 1, -1.987788727041504, 0.9888346714139153, 1, 2.000000002967761, 1.000000008519001 };
    private double[] _250Coeff3 = new double[] { 1, -1.986786831547695, 0.9890236960799352, 1, -2.000073684761654, 1.00007368748049 };
    private double[] _250Coeff4 = new double[] { 1, -1.989453989435879, 0.9901333663870774, 1, -1.999926315238345, 0.999926317948953 };

    private double[] _500Coeff1 = new double[] { 1, -1.949580058641502, 0.9559088746787923, 1, 1.999999994127754, 0.9999999846358407 };
    private double[] _500Coeff2 = new double[] { 1, -1.96125594659985, 0.9651651773950445, 1, -1.999999937026114, 0.9999999308260056 };
    private double[] _500Coeff3 = new double[] { 1, -1.97022254275543, 0.979016589510536, 1, 2.000000005872242, 1.000000015364156 };
    private double[] _500Coeff4 = new double[] { 1, -1.98512544806323, 0.9880030485292564, 1, -2.000000062973884, 1.000000069173997 };

    private double[] _1000Coeff1 = new double[] { 1, -1.888972932554214, 0.9137069241867836, 1, 1.999999997032243, 0.9999999914810037 };
    private double[] _1000Coeff2 = new double[] { 1, -1.916235740574755, 0.9315954288716051, 1, 2.000000002967761, 1.000000008519001 };
    private double[] _1000Coeff3 = new double[] { 1, -1.923791670878073, 0.9585324075750996, 1, -2.000073684761654, 1.00007368748049 };
    private double[] _1000Coeff4 = new double[] { 1, -1.964598985938451, 0.9760327529523727, 1, -1.999926315238345, 0.999926317948953 };

    private double[] _2000Coeff1 = new double[] { 1, -1.740300155469151, 0.8347247537206369, 1, 2.00000001442159, 1.000000002813142 };
    private double[] _2000Coeff2 = new double[] { 1, -1.808056769289763, 0.8672822942685517, 1, -2.000000020293727, 1.000000004213745 };
    private double[] _2000Coeff3 = new double[] { 1, -1.784314224246123, 0.91933184022858, 1, 1.999999985578411, 0.9999999971868587 };
    private double[] _2000Coeff4 = new double[] { 1, -1.907361486024633, 0.9524244596490986, 1, -1.999999979706272, 0.999999995786254 };

    private double[] _4000Coeff1 = new double[] { 1, -1.352992748879522, 0.6958742420740267, 1, 1.999999997032243, 0.9999999914810037 };
    private double[] _4000Coeff2 = new double[] { 1, -1.528611667253277, 0.7478810308292722, 1, 2.000000002967761, 1.000000008519001 };
    private double[] _4000Coeff3 = new double[] { 1, -1.346414566188402, 0.8492340156218616, 1, -2.000073684761654, 1.00007368748049 };
    private double[] _4000Coeff4 = new double[] { 1, -1.731439299937356, 0.9053975725676856, 1, -1.999926315238345, 0.999926317948953 };

    private double[] _8000Coeff1 = new double[] { 1, -0.7569267870791131, 0.1725989182949718, 1, -2.000000058644388, 1.000000008762602 };
    private double[] _8000Coeff2 = new double[] { 1, -0.9990324855327628, 0.5476588117561465, 1, -1.999999941355614, 0.9999999912373987 };

    public HLSFilter() {
      filters = new IFilter[7];
      hearingLossLevels = new double[7];

      frequencyIndexMapping = new Dictionary<int, int>();
      // Initialize the frequency index mapping
      for (int i = 0; i < 7; i++) {
        // 125 * 2^i gives 125, 250, 500, 1000, 2000, 4000 and 8000 for i = 0..6; the int cast
        // loses nothing because every product is a whole number.
        frequencyIndexMapping[(int)(125 * Math.Pow(2, i))] = i;

        hearingLossLevels[i] = 1.0;
      }

      // Each band is a CollectionFilter that runs its sections in series; the 125 and 8000 bands
      // use two sections and the other bands use four.
      filters[0] = new CollectionFilter(new IFilter[] { new BiquadFilter(_125Coeff1), new BiquadFilter(_125Coeff2) });
      filters[1] = new CollectionFilter(new IFilter[] { new BiquadFilter(_250Coeff1), new BiquadFilter(_250Coeff2), new BiquadFilter(_250Coeff3), new BiquadFilter(_250Coeff4) });
      filters[2] = new CollectionFilter(new IFilter[] { new BiquadFilter(_500Coeff1), new BiquadFilter(_500Coeff2), new BiquadFilter(_500Coeff3), new BiquadFilter(_500Coeff4) });
      filters[3] = new CollectionFilter(new IFilter[] { new BiquadFilter(_1000Coeff1), new BiquadFilter(_1000Coeff2), new BiquadFilter(_1000Coeff3), new BiquadFilter(_1000Coeff4) });
      filters[4] = new CollectionFilter(new IFilter[] { new BiquadFilter(_2000Coeff1), new BiquadFilter(_2000Coeff2), new BiquadFilter(_2000Coeff3), new BiquadFilter(_2000Coeff4) });
      filters[5] = new CollectionFilter(new IFilter[] { new BiquadFilter(_4000Coeff1), new BiquadFilter(_4000Coeff2), new BiquadFilter(_4000Coeff3), new BiquadFilter(_4000Coeff4) });
      filters[6] = new CollectionFilter(new IFilter[] { new BiquadFilter(_8000Coeff1), new BiquadFilter(_8000Coeff2) });
    }

    public void SetHearingLossLevel(int frequency, double level) {
      if (frequencyIndexMapping.ContainsKey(frequency)) {
        // The level becomes the linear factor 10^(-level/20): level 20 gives 0.1, level 6 gives
        // about 0.5, and a negative level gives a factor above 1.
        hearingLossLevels[frequencyIndexMapping[frequency]] = Math.Pow(10.0, -level / 20.0);
      } else {
        // The frequency must match a key exactly: 1000 is accepted, but 1001 or 1500 throws.
        throw new ArgumentException("Frequency not a multiple of octaves of 125 frequency");
      }
    }

    public double SingleSample(double sample) {
      double res = 0;
      // Every band filter is called once per sample, even when its weight is 0, so that all band
      // delay states stay aligned with the same stream position.
      for (int i = 0; i < 7; i++) {
        res += filters[i].SingleSample(sample) * gainAdjustment[i] * hearingLossLevels[i];
      }

      return res;
    }

    /// <summary>
    /// Works in place and in order through SingleSample, so a block gives the same result as
    /// feeding its samples one at a time.
    /// </summary>
    public void MultipleSamples(double[] samples) {
      for (int i = 0; i < samples.Length; i++) {
        samples[i] = SingleSample(samples[i]);
      }
    }

    /// <summary>
    /// Zeroes the delay state of every band; the weights set through SetHearingLossLevel are kept.
    /// </summary>
    public void Reset() {
      foreach (IFilter filter in filters) {
        filter.Reset();
      }
    }
  }
}
