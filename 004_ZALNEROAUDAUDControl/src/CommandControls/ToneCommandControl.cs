/*
 * Maps keyboard and GUI commands for pure-tone audiometry onto a ToneLogic instance and passes
 * unrecognised ones to BaseCommandControl. The Command overload turns Store into the command
 * matching the current sub-measurement type and runs it through GetNextIterator. The CommandIds
 * overload stores or marks not-heard results, steps frequencies, and removes thresholds or curves
 * from the current session held by mainLogic. It also switches sub-modes and cycles the
 * high-frequency state. Every case it handles returns true.
 */
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.JumpStrategyBase;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.AUDSettingsData.Enums;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using System.Linq;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class ToneCommandControl : BaseCommandControl
    {
        private readonly ToneLogic toneLogic;
        private readonly MainLogic mainLogic;

        public ToneCommandControl(ToneLogic toneLogic, MainLogic mainLogic)
            : base(toneLogic, mainLogic)
        {
            this.toneLogic = toneLogic;
            this.mainLogic = mainLogic;
        }

        public override bool ExecuteCommand(Command command)
        {
            switch (command.Id)
            {
                // EnumConverter maps the current sub-measurement type to a command id.
                // GetNextIterator turns that id into the next command, which is then executed
                // again.
                case CommandIds.Store:
                    ExecuteCommand(command.GetNextIterator(EnumConverter.SubMeasurementType2CommandId(toneLogic.SubMeasurementType)));
                    return true; 
                default:
                    return base.ExecuteCommand(command);
            }
        }

        public override bool ExecuteCommand(CommandIds commandId) 
        {
            switch (commandId)
            {
                case CommandIds.StoreNotHeard:
                    toneLogic.Store(true);
                    return true;
                // Two ids share the NotHeard action for the first channel.
                case CommandIds.DoNotHearNotHeard2:
                case CommandIds.StoreNotHeard2:
                    toneLogic.NotHeard(true);
                    return true;
                case CommandIds.UseNextFrequency:
                    toneLogic.NextFrequency();
                    return true;
                case CommandIds.UsePreviousFrequency:
                    toneLogic.PreviousFrequency();
                    return true;
                case CommandIds.ExtendedRange:
                    toneLogic.ExtendedRange = !toneLogic.ExtendedRange;
                    return true;
                case CommandIds.PulsMode:
                    toneLogic.SycronMode = !toneLogic.SycronMode;
                    return true;
                // A threshold or curve is removed by matching the ear side and conduction type of
                // output channel 1, the frequency cast to int and the channel 1 intensity.
                case CommandIds.RemoveThreshold:
                    mainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.RemoveThreshold(toneLogic.OutputChannel1.GetEarSide(), (int)toneLogic.Frequency, toneLogic.IntensityChannel1, toneLogic.OutputChannel1.GetConductionType());
                    return true;
                case CommandIds.RemoveCurve:
                    mainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.RemoveCurve(toneLogic.OutputChannel1.GetEarSide(), (int)toneLogic.Frequency, toneLogic.IntensityChannel1, toneLogic.OutputChannel1.GetConductionType());
                    return true;
                case CommandIds.ContinuousMode:
                    toneLogic.SubMeasurementType = SubMeasurementTypes.ContinuousMode;
                    return true;
                case CommandIds.QuickMode:
                    toneLogic.SubMeasurementType = SubMeasurementTypes.QuickMode;
                    return true;
                case CommandIds.NormalMode:
                    toneLogic.SubMeasurementType = SubMeasurementTypes.NormalMode;
                    return true;
                case CommandIds.OutputChannelSwitch:
                    // A left side maps to Right and any other side to Left. Channel 1 switches
                    // only when that output is among those available for Channel1; otherwise it
                    // stays as it was and the command still counts as handled.
                    OutputChannel outputChannel = toneLogic.OutputChannel1.GetEarSide() == EarSide.Left ? OutputChannel.Right : OutputChannel.Left;
                    if (toneLogic.AvailebelOutputs(Channel.Channel1).Contains(outputChannel))
                        toneLogic.OutputChannel1 = outputChannel;
                    return true;
                // The keys ending in 1 act through StoreChannel2 and NotHeardChannel2 rather than
                // the first-channel methods.
                case CommandIds.StoreNotHeard1:
                    toneLogic.StoreChannel2(true);
                    return true;
                case CommandIds.DoNotHearNotHeard1:
                    toneLogic.NotHeardChannel2(true);
                    return true;
                case CommandIds.Monitor:
                    toneLogic.Binaural = !toneLogic.Binaural;
                    return true;
                case CommandIds.THCondition:
                    toneLogic.THCondition = toneLogic.THCondition == THCondidtion.Hearing ? THCondidtion.NoHearing : THCondidtion.Hearing;
                    return true;
                // Both high-frequency switches share one state. This one moves Normal or Half to
                // FullNextStimulus and FullNextStimulus back to Normal; a state not listed falls
                // to the Normal start value.
                case CommandIds.HighFrequenceModeSwitch:
                    {
                        HighFrequencyState newStetus = HighFrequencyState.Normal;
                        switch (toneLogic.HighFrequencyState)
                        {
                            case HighFrequencyState.Normal:
                            case HighFrequencyState.Half:
                                newStetus = HighFrequencyState.FullNextStimulus;
                                break;
                            case HighFrequencyState.FullNextStimulus:
                                newStetus = HighFrequencyState.Normal;
                                break;
                        }
                        toneLogic.HighFrequencyState = newStetus;
                        return true;
                    }
                // The extended switch moves Normal or FullNextStimulus to Half and Half back to
                // Normal. Pressing it from FullNextStimulus jumps straight to Half without passing
                // through Normal.
                case CommandIds.HighFrequenceExtendedModeSwitch:
                    {
                        HighFrequencyState newStetus = HighFrequencyState.Normal;
                        switch (toneLogic.HighFrequencyState)
                        {
                            case HighFrequencyState.Normal:
                            case HighFrequencyState.FullNextStimulus:
                                newStetus = HighFrequencyState.Half;
                                break;
                            case HighFrequencyState.Half:
                                newStetus = HighFrequencyState.Normal;
                                break;
                        }
                        toneLogic.HighFrequencyState = newStetus;
                        return true;
                    }
                case CommandIds.MultiFrequencySwitch:
                    toneLogic.MultiFrequency = !toneLogic.MultiFrequency;
                    return true;
                // Arrow keys and undo are not acted on here; they are forwarded to
                // ToneLogic.GUICommandEvents with the same id.
                case CommandIds.ArrowUp:
                case CommandIds.ArrowDown:
                    toneLogic.GUICommandEvents(commandId);
                    return true;
                case CommandIds.UndoUserMeasureInterval:
                    toneLogic.GUICommandEvents(commandId);
                    return true;
                case CommandIds.EditMode:
                    toneLogic.EditMode = !toneLogic.EditMode;
                    return true;
                // MLBTMode selects the LoudnessMeasure sub-measurement type.
                case CommandIds.MLBTMode:
                    toneLogic.SubMeasurementType = SubMeasurementTypes.LoudnessMeasure;
                    return true;
                // Ids not handled for tone fall back to the shared handling in BaseCommandControl.
                default:
                    return base.ExecuteCommand(commandId);
            }
        }
    }
}
