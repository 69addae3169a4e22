using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// The unit's lights, display and menu buttons during the Weber test: the channels' state as
    /// BaseSignalHandler shows it.
    /// </summary>
    internal class WeberSignalHandler : BaseSignalHandler
    {
        public WeberSignalHandler(WeberLogic logic, IGeneralHardware hardware)
            : base(logic, hardware)
        {
        }
    }
}
