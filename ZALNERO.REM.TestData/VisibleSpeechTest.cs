using System.Collections.Generic;

using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a visible-speech spectrum: the aided spectrum (MeasurementData), the unaided
    /// one, the level meter's value and the audibility of speech (fractions; int.MaxValue while
    /// none is known).
    /// </summary>
    public class VisibleSpeechTest : TestData
    {
        public VisibleSpeechTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            UnAidedData = new List<XYPoint>();
            AudibilityAided = int.MaxValue;
            AudibilityUnAided = int.MaxValue;
            AudibilityNormal = int.MaxValue;
        }

        public List<XYPoint> UnAidedData { get; set; }

        public double VUValueAided { get; set; }

        public double AudibilityAided { get; set; }

        public double AudibilityUnAided { get; set; }

        public double AudibilityNormal { get; set; }
    }
}
