using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// A response (or gain) curve: the output curve and, for a gain view, the gain values.
    /// </summary>
    public class ResponseCurveTest : TestData
    {
        public ResponseCurveTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            GainValues = new List<XYPoint>();
            PercentileAnalysisData = new ZenveNo.HitRemCommon.PercentileAnalysis.PercentileAnalysisData();
        }

        public List<XYPoint> GainValues { get; set; }

        public XYPoint LabelGainCoordinates { get; set; }

        public ZenveNo.HitRemCommon.PercentileAnalysis.PercentileAnalysisData PercentileAnalysisData { get; set; }
    }
}
