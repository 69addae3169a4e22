using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// The unit's lights, display and menu buttons during the master hearing aid: the channels' state as
    /// BaseSignalHandler shows it.
    /// </summary>
    internal class MhaSignalHandler : BaseSignalHandler
    {
        public MhaSignalHandler(MasterHearingAidLogic logic, IGeneralHardware hardware)
            : base(logic, hardware)
        {
        }
    }
}
