using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// The unit's lights, display and menu buttons during the hearing-loss simulation: the channels' state as
    /// BaseSignalHandler shows it.
    /// </summary>
    internal class HlsSignalHandler : BaseSignalHandler
    {
        public HlsSignalHandler(HLSLogic logic, IGeneralHardware hardware)
            : base(logic, hardware)
        {
        }
    }
}
