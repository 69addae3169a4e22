using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.HitRemCommon.PercentileAnalysis
{
    /// <summary>
    /// The percentile analysis of a measured curve: per frequency the lower and upper percentile
    /// levels of the signal, drawn as a band in the curve's colour.
    /// </summary>
    public class PercentileAnalysisData
    {
        public PercentileAnalysisData()
        {
            LowerPercentile = new List<XYPoint>();
            UpperPercentile = new List<XYPoint>();
            DataMeasurement = new PercentileAnalysisCurves();
            DataReference = new PercentileAnalysisCurves();
        }

        /// <summary>
        /// The analysis of the measured signal (REM speech map and REAR).
        /// </summary>
        public PercentileAnalysisCurves DataMeasurement { get; private set; }

        /// <summary>
        /// The analysis of the reference microphone's signal (REM speech map).
        /// </summary>
        public PercentileAnalysisCurves DataReference { get; private set; }

        /// <summary>
        /// The settings the REM analysis was made with; null where none was made.
        /// </summary>
        public ZALNERO.REM.SettingsData.PercentileAnalysisSettings PercentileAnalysisSettings { get; set; }

        public List<XYPoint> LowerPercentile { get; private set; }

        public List<XYPoint> UpperPercentile { get; private set; }

        public int CurveColor { get; set; }
    }
}
