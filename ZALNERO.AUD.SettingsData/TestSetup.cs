using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// What every test's setup in a protocol holds: the assignment of the unit's keys.
    /// </summary>
    public abstract class TestSetup
    {
        protected TestSetup(TestType testType)
        {
            AudiometerKeyboardSettings = new AudiometerKeyboardSettings(testType);
        }

        public AudiometerKeyboardSettings AudiometerKeyboardSettings { get; set; }

        /// <summary>
        /// The signals and transducers of the two channels the test starts with.
        /// </summary>
        public InputChannel InputChannel1 { get; set; }

        public InputChannel InputChannel2 { get; set; }

        public OutputChannel OutputChannel1 { get; set; }

        public OutputChannel OutputChannel2 { get; set; }

        /// <summary>
        /// Which channels the tester hears on the monitor, and the monitor's level (an index of
        /// its level steps).
        /// </summary>
        public bool MonitorChannel1 { get; set; }

        public bool MonitorChannel2 { get; set; }

        public int MonitorIndexLevel { get; set; }

        /// <summary>
        /// Whether the patient's microphone is heard by the tester from the start, and at which
        /// level.
        /// </summary>
        public bool TalkBack { get; set; }

        public int DefaultTalkBackLevel { get; set; }
    }
}
