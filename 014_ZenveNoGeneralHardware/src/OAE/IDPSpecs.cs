/*
 * Exposes read-only DP specifications: sampling and FFT sizes, frequency and level bounds, bin
 * width, and per-channel maximal levels.
 */
namespace ZenveNo.GeneralHardware.OAE
{
  public interface IDPSpecs
  {
    int SamplingFrequency { get; }
    int FFTlength { get; }
    /// <summary>
    /// always same frequencies - same for 2 and 4 khz
    /// </summary>
    int FFTlengthProbeCheck { get; }
    int MinFrequency { get; }
    int MaxFrequency { get; }
    int MinLevel { get; }
    int MaxLevel { get; }
    double BinWidth { get; }
    /// <summary>
    /// Looks up one maximal level by frequency and channel.
    /// </summary>
    int GetMaximal(int frequency, int channel);
    /// <summary>
    /// Returns the maximal levels of a channel as an array.
    /// </summary>
    int[] GetMaximals(int channel);
    int MaximumMeasurementPoints { get; }
  }
}
