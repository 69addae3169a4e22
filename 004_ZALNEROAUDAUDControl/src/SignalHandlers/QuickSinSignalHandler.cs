using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// The unit's lights, display and menu buttons during the QuickSIN test, a speech test: the channels' state as
    /// SpeechSignalHandler shows it.
    /// </summary>
    internal class QuickSinSignalHandler : SpeechSignalHandler
    {
        public QuickSinSignalHandler(QuickSinLogic logic, IGeneralHardware hardware)
            : base(logic, hardware)
        {
        }
    }
}
