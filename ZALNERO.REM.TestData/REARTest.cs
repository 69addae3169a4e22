using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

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
        }

        /// <summary>
        /// The insertion gain of the aided curve: each level minus the input level.
        /// </summary>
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
