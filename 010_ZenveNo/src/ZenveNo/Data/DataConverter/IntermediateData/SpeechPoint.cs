using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IntermediateData
{
    /// <summary>
    /// One speech result read from a device export; Intensity1Masked is int.MinValue when the
    /// test ran without masking.
    /// </summary>
    public class SpeechPoint
    {
        public double Intensity1 { get; set; }
        public double Intensity1Masked { get; set; }
        public double Score { get; set; }
        public int Words { get; set; }
        public ThresholdStatus Status1 { get; set; }
    }
}
