using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The settings of the visible-speech view: how the share above threshold is shown, the level
    /// range, the rolling average, the UCL correction and the examples.
    /// </summary>
    public class TestSetupVisibleSpeech : TestSetup
    {
        public TestSetupVisibleSpeech(REMTestType testType)
            : base(testType)
        {
            StimulusType = StimulusType.Off;
            DisplayStyle = DisplayStyle.DisplayCountAndPercentage;
            DisplayRange = DisplayRange.DoNotCare;
            RollingAverage = 1f;
        }

        public DisplayStyle DisplayStyle { get; set; }

        public DisplayRange DisplayRange { get; set; }

        public bool PlaySound { get; set; }

        /// <summary>
        /// Seconds the spectrum is averaged over.
        /// </summary>
        public float RollingAverage { get; set; }

        public bool ShowExsamples { get; set; }

        public bool StandardSpeech { get; set; }

        /// <summary>
        /// dB taken off the UCL curve.
        /// </summary>
        public int UCLCorrection { get; set; }
    }
}
