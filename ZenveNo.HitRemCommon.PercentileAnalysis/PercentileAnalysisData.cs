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
        }

        public List<XYPoint> LowerPercentile { get; private set; }

        public List<XYPoint> UpperPercentile { get; private set; }

        public int CurveColor { get; set; }
    }
}
