/*
 * Handles QuickSIN test commands: toggling extended range, recording scores, and starting and
 * stopping the test. It also declines channel 2 commands explicitly, so the base class never
 * handles them. Everything else goes to BaseCommandControl.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class QuickSinCommandControl : BaseCommandControl
    {
        private readonly QuickSinLogic quickSinLogic;

        public QuickSinCommandControl(QuickSinLogic quickSinLogic, MainLogic mainLogic)
            : base(quickSinLogic, mainLogic)
        {
            this.quickSinLogic = quickSinLogic;
        }

        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                case CommandIds.ExtendedRange:
                    quickSinLogic.ExtendedRange = !quickSinLogic.ExtendedRange;
                    return true;

                // Two families of score commands feed the same AddScore call. ResultPageScore_n
                // and ResultScore_n both add score n for 0 to 3, while only the result-page family
                // covers 4 and 5. For example, ResultScore_2 and ResultPageScore_2 both call
                // AddScore(2).
                case CommandIds.ResultPageScore_0:
                case CommandIds.ResultScore_0:
                    quickSinLogic.AddScore(0);
                    return true;
                case CommandIds.ResultPageScore_1:
                case CommandIds.ResultScore_1:
                    quickSinLogic.AddScore(1);
                    return true;
                case CommandIds.ResultPageScore_2:
                case CommandIds.ResultScore_2:
                    quickSinLogic.AddScore(2);
                    return true;
                case CommandIds.ResultPageScore_3:
                case CommandIds.ResultScore_3:
                    quickSinLogic.AddScore(3);
                    return true;
                case CommandIds.ResultPageScore_4:
                    quickSinLogic.AddScore(4);
                    return true;
                case CommandIds.ResultPageScore_5:
                    quickSinLogic.AddScore(5);
                    return true;

                // Response is consumed with no action, which keeps it from reaching the base
                // class.
                case CommandIds.Response:
                    return true;

                // The toggle chooses Stop or Start from IsRunning, while QuickSINStart and
                // QuickSINStop below act regardless of the current state.
                case CommandIds.QuickSINStartStop:
                    if (quickSinLogic.IsRunning)
                    {
                        quickSinLogic.Stop();
                    }
                    else
                    {
                        quickSinLogic.Start();
                    }
                    return true;
                case CommandIds.QuickSINStart:
                    quickSinLogic.Start();
                    return true;
                case CommandIds.QuickSINStop:
                    quickSinLogic.Stop();
                    return true;

                // Channel 2 commands return false instead of falling to the default, so they are
                // reported as unhandled and BaseCommandControl never sees them.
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
