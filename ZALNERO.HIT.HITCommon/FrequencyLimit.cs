namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The distortion limit at one test frequency: the input level (dB SPL) the distortion is
    /// measured at and the highest distortion (%) that passes.
    /// </summary>
    public class FrequencyLimit
    {
        public int Frequency { get; set; }

        public double Level { get; set; }

        public double PercentTHD { get; set; }
    }
}
