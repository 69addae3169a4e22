using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IntermediateData
{
    /// <summary>
    /// One tone threshold read from a device export; IntensityMasked is int.MinValue when the
    /// threshold was found without masking.
    /// </summary>
    public class TonePoint
    {
        public double Frequency { get; set; }
        public double Intensity { get; set; }
        public double IntensityMasked { get; set; }
        public ThresholdStatus Status { get; set; }
        public string Transducer { get; set; }
    }
}
