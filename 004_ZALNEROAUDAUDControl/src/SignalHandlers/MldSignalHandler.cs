using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// The unit's lights, display and menu buttons during the masking-level-difference test: the channels' state as
    /// BaseSignalHandler shows it.
    /// </summary>
    internal class MldSignalHandler : BaseSignalHandler
    {
        public MldSignalHandler(MLDLogic logic, IGeneralHardware hardware)
            : base(logic, hardware)
        {
        }
    }
}
