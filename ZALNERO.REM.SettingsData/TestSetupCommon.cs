using System.Collections.Generic;
using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The settings of a frequency-response test (real-ear response and gain curves, open-fit and
    /// directionality tests): input levels, frequency range, sweep, analysis and display options.
    /// </summary>
    public class TestSetupCommon : TestSetup
    {
        public TestSetupCommon(REMTestType testType)
            : base(testType)
        {
            InputLevel = new List<int>();
            AllowCombinedScreenMode = true;
            InputLevel.Add(65);
            StartFreq = 125;
            StopFreq = 8000;
            FMMode = FMMode.Normal;
            RecordingMethod = RecordingMethod.None;
            PercentileAnalysisSettings = new PercentileAnalysisSettings();
        }

        public List<int> InputLevel { get; set; }

        public FMMode FMMode { get; set; }

        /// <summary>
        /// Milliseconds the stimulus plays before the measurement starts.
        /// </summary>
        public int Preconditioning { get; set; }

        public int SweepDelay { get; set; }

        public RecordingMethod RecordingMethod { get; set; }

        public bool ShowPredictedCurve { get; set; }

        public bool HideTarget { get; set; }

        public bool HideMPO { get; set; }

        public PercentileAnalysisSettings PercentileAnalysisSettings { get; set; }
    }
}
