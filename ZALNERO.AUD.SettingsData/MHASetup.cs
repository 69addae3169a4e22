using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the master hearing aid.
    /// </summary>
    public class MHASetup : TestSetup
    {
        /// <summary>
        /// No defaults are set: the wave file location is null and the level 0 until set.
        /// </summary>
        public MHASetup()
            : base(TestType.MHA)
        {
        }

        public string MhaWaveFileLocation { get; set; }

        public int MhaWaveFileInputLevel { get; set; }

        public MHALevels MhaLevelChannel1 { get; set; }

        public MHALevels MhaLevelChannel2 { get; set; }
    }
}
