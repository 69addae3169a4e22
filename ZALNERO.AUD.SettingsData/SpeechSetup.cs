using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The speech test's setup.
    /// </summary>
    public class SpeechSetup : TestSetup
    {
        public SpeechSetup()
            : this(TestType.Speech)
        {
        }

        protected SpeechSetup(TestType testType)
            : base(testType)
        {
            StartIntensity = 50;
            WordsPerList = 25;
        }

        public double StartIntensity { get; set; }

        public int WordsPerList { get; set; }

        public bool ShowWR2 { get; set; }

        public bool ShowWR3 { get; set; }
    }
}
