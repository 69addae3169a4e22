using System.Collections.Generic;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The percentile analysis a speech test shows: which percentiles, peaks and valleys, the
    /// dynamic compression ratio between two of the percentiles, the analysis window.
    /// </summary>
    public class PercentileAnalysisSettings
    {
        public PercentileAnalysisSettings()
        {
            Percentiles = new List<int>();
        }

        public bool AnalysisEnabled { get; set; }

        public List<int> Percentiles { get; set; }

        public bool ShowPeaksAndValleys { get; set; }

        public bool ShowDynamicCompressionRatio { get; set; }

        public int DynamicCompressionRatioLowerPercentileIndex { get; set; }

        public int DynamicCompressionRatioUpperPercentileIndex { get; set; }

        public bool UseOnThirdOctaveAndOtherTimeWindow { get; set; }

        public bool AnalyseFullMeasurement { get; set; }
    }
}
