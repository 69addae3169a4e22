using System;
using System.Collections.Generic;
using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The settings of a speech-map test: the speech level, frequency range, what the map shows
    /// (target, MPO, SII, aided banana or dots, overlays) and the percentile analysis.
    /// </summary>
    public class TestSetupSpeechMap : TestSetup
    {
        public TestSetupSpeechMap(REMTestType testType)
            : base(testType)
        {
            InputLevel = 65;
            StartFreq = 125;
            StopFreq = 8000;
            FMMode = FMMode.Off;
            RecordingMethod = RecordingMethod.OneThird;
            ListOverlays = new List<Guid>();
            ShowTarget = true;
            PercentileAnalysisSettings = new PercentileAnalysisSettings();
        }

        public int InputLevel { get; set; }

        public FMMode FMMode { get; set; }

        public int Preconditioning { get; set; }

        public int SweepDelay { get; set; }

        public RecordingMethod RecordingMethod { get; set; }

        /// <summary>
        /// The keys of the general settings' overlays shown on the map.
        /// </summary>
        public List<Guid> ListOverlays { get; set; }

        public bool ShowTarget { get; set; }

        public bool ShowMPO { get; set; }

        public bool ShowSII { get; set; }

        public bool ShowPhonemes { get; set; }

        public bool ShowExamples { get; set; }

        public bool ShowAidedSpeechBanana { get; set; }

        public PercentileAnalysisSettings PercentileAnalysisSettings { get; set; }
    }
}
