using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the Knaster test.
    /// </summary>
    public class KnasterSetup : TestSetup
    {
        public KnasterSetup()
            : base(TestType.Knaster)
        {
            // These defaults remain for elements a loaded file lacks; the wave file location stays
            // null and the levels stay at their enum defaults.
            NormalHearingLevel = KnasterNormalHearingLevel.SixtydB;
            InputChannel1 = InputChannel.Channel_5;
            OutputChannel1 = OutputChannel.Channel_1;
        }

        public string WaveFileLocation { get; set; }

        public int WaveFileLevel { get; set; }

        public KnasterNormalHearingLevel NormalHearingLevel { get; set; }

        public KnasterLevels KnasterLevelChannel1HighPass { get; set; }

        public KnasterLevels KnasterLevelChannel1LowPass { get; set; }
    }
}
