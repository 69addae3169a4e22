using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.HitRemCommon.PercentileAnalysis;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a real-ear aided response (REAR) curve.
    /// </summary>
    public class REARTest : TestData, ISupportsGainData
    {
        public REARTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            PercentileAnalysisData = new PercentileAnalysisData();
        }

        /// <summary>
        /// The insertion gain of the aided curve: each level minus the input level.
        /// </summary>
        public List<XYPoint> GainData
        {
            get { return GetGainData(); }
        }

        public XYPoint LabelGainCoordinates { get; set; }

        /// <summary>
        /// The peaks and valleys of the curve are hidden (only its smoothed band is drawn).
        /// </summary>
        public bool HidePeaksValeys { get; set; }

        public PercentileAnalysisData PercentileAnalysisData { get; set; }

        public List<XYPoint> GetGainData()
        {
            List<XYPoint> gain = new List<XYPoint>();
            foreach (XYPoint point in MeasurementData)
            {
                gain.Add(new XYPoint(point.X, point.Y - InputLevel));
            }
            return gain;
        }
    }
}
