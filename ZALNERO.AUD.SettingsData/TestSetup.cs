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
    }
}
