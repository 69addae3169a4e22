/*
 * Translates Knaster test commands into changes on KnasterLogic: toggling extended range,
 * selecting high-pass and low-pass filter levels, controlling wave playback and forwarding the
 * results command. Any command not matched falls through to BaseCommandControl, and its return
 * value is passed straight back.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;


namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class KnasterCommandControl : BaseCommandControl
    {
        private readonly KnasterLogic knasterLogic;

        public KnasterCommandControl(KnasterLogic knasterLogic, MainLogic mainLogic)
            : base(knasterLogic, mainLogic)
        {
            this.knasterLogic = knasterLogic;
        }

        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                case CommandIds.ExtendedRange:
                    knasterLogic.ExtendedRange = !knasterLogic.ExtendedRange;
                    return true;

                // The three numbered high-pass commands map by index to KnasterLevels: _0 to
                // Filter1L, _1 to Filter2M and _2 to Filter3H. Each one sets an absolute level
                // rather than toggling, so repeating a command leaves the level unchanged.
                case CommandIds.HighFilter_0:
                    knasterLogic.HighPassFilter = KnasterLevels.Filter1L;
                    return true;
                case CommandIds.HighFilter_1:
                    knasterLogic.HighPassFilter = KnasterLevels.Filter2M;
                    return true;
                case CommandIds.HighFilter_2:
                    knasterLogic.HighPassFilter = KnasterLevels.Filter3H;
                    return true;
                // Low-pass selection uses the same index-to-level mapping but writes a separate
                // property, so the two filters are set independently of each other.
                case CommandIds.LowFilter_0:
                    knasterLogic.LowPassFilter = KnasterLevels.Filter1L;
                    return true;
                case CommandIds.LowFilter_1:
                    knasterLogic.LowPassFilter = KnasterLevels.Filter2M;
                    return true;
                case CommandIds.LowFilter_2:
                    knasterLogic.LowPassFilter = KnasterLevels.Filter3H;
                    return true;

                // Playback goes through the logic's WavePlaybackLogic, and Play and Stop are
                // separate commands rather than a toggle.
                case CommandIds.PlayWaveFile:
                    knasterLogic.WavePlaybackLogic.Play();
                    return true;
                case CommandIds.StopWaveFile:
                    knasterLogic.WavePlaybackLogic.Stop();
                    return true;

                case CommandIds.GotoResults:
                    knasterLogic.GUICommandEvents(commandId);
                    return true;

                default:
                    return base.ExecuteCommand(commandId);
            }
        }
    }
}
