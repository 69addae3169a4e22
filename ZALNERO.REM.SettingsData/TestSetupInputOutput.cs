using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The settings of an input/output test: a stimulus at one frequency swept from the start to
    /// the end input level.
    /// </summary>
    public class TestSetupInputOutput : TestSetup
    {
        public TestSetupInputOutput(REMTestType testType)
            : base(testType)
        {
            StimulusType = StimulusType.None;
            AllowCombinedScreenMode = true;
            StartInputLevel = 50;
            EndInputLevel = 90;
            StimulusFrequencey = 2000;
            StimulusResolution = 5;
            SweepSpeed = 10;
        }

        public int StartInputLevel { get; set; }

        public int EndInputLevel { get; set; }

        public int StimulusFrequencey { get; set; }

        /// <summary>
        /// dB between two input levels.
        /// </summary>
        public int StimulusResolution { get; set; }

        public int SweepSpeed { get; set; }

        public int Preconditioning { get; set; }

        public int SweepDelay { get; set; }

        public bool ShowGainValues { get; set; }
    }
}
