using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// The unit's lights, display and menu buttons during the tone test on the AT235, whose lights and display the tone handler drives: the channels' state as
    /// ToneSignalHandler shows it.
    /// </summary>
    internal class AT235ToneSignalHandler : ToneSignalHandler
    {
        public AT235ToneSignalHandler(ToneLogic logic, IGeneralHardware hardware)
            : base(logic, hardware)
        {
        }
    }
}
