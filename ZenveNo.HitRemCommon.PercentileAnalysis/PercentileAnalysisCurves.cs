using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.HitRemCommon.PercentileAnalysis
{
    /// <summary>
    /// A signal's percentile analysis: the spectra it was made of (one a time window) and one
    /// curve a percentile.
    /// </summary>
    public class PercentileAnalysisCurves
    {
        public PercentileAnalysisCurves()
        {
            RawData = new List<List<XYPoint>>();
            PercentileAnalysisList = new List<XYPoint>[0];
        }

        public List<List<XYPoint>> RawData { get; private set; }

        public List<XYPoint>[] PercentileAnalysisList { get; set; }
    }
}
