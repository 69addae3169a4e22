/*
 * Handles Master Hearing Aid test commands: toggling extended range, controlling wave playback,
 * navigating to results, and stepping the dampening mode of each of two channels through a fixed
 * cycle. Commands not matched are delegated to BaseCommandControl.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class MhaCommandControl : BaseCommandControl
    {
        private readonly MasterHearingAidLogic mhaLogic;

        public MhaCommandControl(MasterHearingAidLogic mhaLogic, MainLogic mainLogic)
            : base(mhaLogic, mainLogic)
        {
            this.mhaLogic = mhaLogic;
        }

        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                case CommandIds.ExtendedRange:
                    mhaLogic.ExtendedRange = !mhaLogic.ExtendedRange;
                    return true;

                case CommandIds.PlayWaveFile:
                    mhaLogic.WavePlaybackLogic.Play();
                    return true;
                case CommandIds.StopWaveFile:
                    mhaLogic.WavePlaybackLogic.Stop();
                    return true;


                case CommandIds.GotoResults:
                    mhaLogic.GUICommandEvents(commandId);
                    return true;

                // Each press advances channel 1 one step through a five-state cycle: SinGateOn,
                // SinGateOff, PinkNoiseOn, PinkNoiseOff, WhiteNoiseOn, then back to SinGateOn. For
                // example, starting at PinkNoiseOff, two presses give WhiteNoiseOn and then
                // SinGateOn. A value outside these five matches no case and is left as it is, and
                // the command still returns true.
                case CommandIds.DampingCh1:
                    switch (mhaLogic.DampningChannel1)
                    {
                        case MHADampning.SinGateOn: mhaLogic.DampningChannel1 = MHADampning.SinGateOff; break;
                        case MHADampning.SinGateOff: mhaLogic.DampningChannel1 = MHADampning.PinkNoiseOn; break;
                        case MHADampning.PinkNoiseOn: mhaLogic.DampningChannel1 = MHADampning.PinkNoiseOff; break;
                        case MHADampning.PinkNoiseOff: mhaLogic.DampningChannel1 = MHADampning.WhiteNoiseOn; break;
                        case MHADampning.WhiteNoiseOn: mhaLogic.DampningChannel1 = MHADampning.SinGateOn; break;
                    }
                    return true;

                // Channel 2 runs the same cycle on its own property, independently of channel 1.
                case CommandIds.DampingCh2:
                    switch (mhaLogic.DampningChannel2)
                    {
                        case MHADampning.SinGateOn: mhaLogic.DampningChannel2 = MHADampning.SinGateOff; break;
                        case MHADampning.SinGateOff: mhaLogic.DampningChannel2 = MHADampning.PinkNoiseOn; break;
                        case MHADampning.PinkNoiseOn: mhaLogic.DampningChannel2 = MHADampning.PinkNoiseOff; break;
                        case MHADampning.PinkNoiseOff: mhaLogic.DampningChannel2 = MHADampning.WhiteNoiseOn; break;
                        case MHADampning.WhiteNoiseOn: mhaLogic.DampningChannel2 = MHADampning.SinGateOn; break;
                    }
                    return true;

                default:
                    return base.ExecuteCommand(commandId);
            }
        }
    }
}
