using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The master hearing aid: wave material through a simulated aid, with noise added per
    /// channel.
    /// </summary>
    public class MasterHearingAidLogic : TestLogicBase
    {
        public MasterHearingAidLogic(MainLogic mainLogic)
            : base(mainLogic, TestType.MHA)
        {
            WavePlaybackLogic = new WavePlaybackLogic();
            DampningChannel1 = MHADampning.SinGateOff;
            DampningChannel2 = MHADampning.SinGateOff;
        }

        public WavePlaybackLogic WavePlaybackLogic { get; private set; }

        public MHADampning DampningChannel1 { get; set; }

        public MHADampning DampningChannel2 { get; set; }
    }
}
