/*
 * Handles the commands specific to the HLS test by flipping flags or driving wave playback on its
 * HLSLogic, and passes every other command to BaseCommandControl. Returning true tells the caller
 * the command was consumed here.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class HlsCommandControl : BaseCommandControl
    {
        private readonly HLSLogic hlsLogic;

        public HlsCommandControl(HLSLogic hlsLogic, MainLogic mainLogic)
            : base(hlsLogic, mainLogic)
        {
            this.hlsLogic = hlsLogic;
        }

        /// <summary>
        /// Boolean settings are toggled by reading the current value and writing its negation, so
        /// sending the same command twice restores the original state.
        /// </summary>
        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                case CommandIds.ExtendedRange:
                    hlsLogic.ExtendedRange = !hlsLogic.ExtendedRange;
                    return true;

                case CommandIds.PlayWaveFile:
                    hlsLogic.WavePlaybackLogic.Play();
                    return true;
                case CommandIds.StopWaveFile:
                    hlsLogic.WavePlaybackLogic.Stop();
                    return true;

                case CommandIds.DampningRight:
                    hlsLogic.DampningRight = !hlsLogic.DampningRight;
                    return true;
                case CommandIds.DampningLeft:
                    hlsLogic.DampningLeft = !hlsLogic.DampningLeft;
                    return true;
                // Results navigation is forwarded to the logic's GUICommandEvents with the command
                // id unchanged, and the logic decides what follows.
                case CommandIds.GotoResults:
                    hlsLogic.GUICommandEvents(commandId);
                    return true;
                default:
                    return base.ExecuteCommand(commandId);
            }
        }
    }
}
