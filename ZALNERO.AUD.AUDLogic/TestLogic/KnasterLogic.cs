using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The Knaster test: wave material through a high-pass and a low-pass filter.
    /// </summary>
    public class KnasterLogic : TestLogicBase
    {
        public KnasterLogic(MainLogic mainLogic)
            : base(mainLogic, TestType.Knaster)
        {
            WavePlaybackLogic = new WavePlaybackLogic();
            HighPassFilter = KnasterLevels.Filter1L;
            LowPassFilter = KnasterLevels.Filter3H;
        }

        public WavePlaybackLogic WavePlaybackLogic { get; private set; }

        public KnasterLevels HighPassFilter { get; set; }

        public KnasterLevels LowPassFilter { get; set; }
    }
}
