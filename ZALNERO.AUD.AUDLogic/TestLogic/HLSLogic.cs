using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The hearing-loss simulation: wave material played with each ear's loss switched in or out.
    /// </summary>
    public class HLSLogic : TestLogicBase
    {
        public HLSLogic(MainLogic mainLogic)
            : base(mainLogic, TestType.HLS)
        {
            WavePlaybackLogic = new WavePlaybackLogic();
        }

        public WavePlaybackLogic WavePlaybackLogic { get; private set; }

        public bool DampningLeft { get; set; }

        public bool DampningRight { get; set; }
    }
}
