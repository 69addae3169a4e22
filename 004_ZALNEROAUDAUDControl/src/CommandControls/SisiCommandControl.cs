/*
 * Handles SISI test commands: stepping frequency, toggling extended range, selecting an
 * amplitude-modulation pulse level and toggling the run state. Channel 2 commands are refused.
 * Other commands go to BaseCommandControl.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;


namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class SisiCommandControl : BaseCommandControl
    {
        private readonly SISILogic sisiLogic;
        private readonly MainLogic mainLogic;

        public SisiCommandControl(SISILogic sisiLogic, MainLogic mainLogic)
            : base(sisiLogic, mainLogic)
        {
            this.sisiLogic = sisiLogic;
            this.mainLogic = mainLogic;
        }

        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                case CommandIds.FrequencyDown:
                    sisiLogic.NextFrequency();
                    return true;

                case CommandIds.FrequencyUp:
                    sisiLogic.PreviousFrequency();
                    return true;

                case CommandIds.ExtendedRange:
                    sisiLogic.ExtendedRange = !sisiLogic.ExtendedRange;
                    return true;

                // The four AmLevel commands set absolute values by index: AmLevel1 selects
                // SinAm2db, AmLevel2 SinAm5db, AmLevel3 SinAm8db and AmLevel4 SinAm20db. Repeating
                // a command keeps the same level.
                case CommandIds.AmLevel1:
                    sisiLogic.AmPulseLevel = AmPulseLevel.SinAm2db;
                    return true;

                case CommandIds.AmLevel2:
                    sisiLogic.AmPulseLevel = AmPulseLevel.SinAm5db;
                    return true;

                case CommandIds.AmLevel3:
                    sisiLogic.AmPulseLevel = AmPulseLevel.SinAm8db;
                    return true;

                case CommandIds.AmLevel4:
                    sisiLogic.AmPulseLevel = AmPulseLevel.SinAm20db;
                    return true;

                // This control handles no separate start or stop command, only this toggle, which
                // picks Stop or Start from IsRunning.
                case CommandIds.SISIStartStop:
                    if (sisiLogic.IsRunning)
                    {
                        sisiLogic.Stop();
                    }
                    else
                    {
                        sisiLogic.Start();
                    }
                    return true;

                // Channel 2 commands are answered with false and kept from the base class, the
                // same treatment the QuickSIN control gives them.
                case CommandIds.Channel2Up:
                case CommandIds.Channel2Down:
                case CommandIds.Channel2On:
                case CommandIds.Channel2Off:
                    return false;

                default:
                    return base.ExecuteCommand(commandId);
            }
        }
    }
}
