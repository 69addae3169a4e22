using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.HitRemCommon.PercentileAnalysis;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a speech-map test, with its speech intelligibility index (aided and unaided)
    /// and the percentile analysis of the speech.
    /// </summary>
    public class SpeechMapTest : TestData
    {
        public SpeechMapTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            PercentileAnalysisData = new PercentileAnalysisData();
            ReferenceData = new List<XYPoint>();
        }

        public double SII { get; set; }

        public double SIIUnaided { get; set; }

        /// <summary>
        /// The overall level of the speech (the level meter's value).
        /// </summary>
        public float RMSValue { get; set; }

        /// <summary>
        /// Where the curve's label was placed on the chart.
        /// </summary>
        public XYPoint LabelReferenceCoordinates { get; set; }

        public bool HidePeaksValeys { get; set; }

        /// <summary>
        /// The curve whose SII is printed.
        /// </summary>
        public bool UsedForSII { get; set; }

        public PercentileAnalysisData PercentileAnalysisData { get; set; }

        /// <summary>
        /// The level of the speech measured at the reference microphone.
        /// </summary>
        public List<XYPoint> ReferenceData { get; set; }
    }
}
