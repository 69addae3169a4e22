/*
 * Turns user commands into changes on a tone decay test logic and on the current session's tone
 * data set, which is reached through the main logic. The Command overload looks at the command id
 * and passes any id it does not handle to the base class. For the active-action command it
 * re-dispatches a command built from the logic's current sub-measurement type. The CommandIds
 * overload toggles flags, steps the frequency, cycles the high-frequency state and sets the
 * sub-measurement type, returning true for each id it handles. All other ids are passed on to the
 * base class.
 */
using System;
using System.Linq;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.JumpStrategyBase;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class ToneDecayCommandControl : BaseCommandControl
    {
        /// <summary>
        /// The same instance is also handed to the base constructor; every command handled in this
        /// class reads or changes it.
        /// </summary>
        private readonly ToneDecayLogic toneDecayLogic;

        /// <summary>
        /// Used to reach the current session's tone data set when a threshold or curve is removed.
        /// </summary>
        private readonly MainLogic mainLogic;
        /// <summary>
        /// Initializes a new instance of the <see cref="ToneDecayCommandControl"/> class.
        /// </summary>
        /// <param name="toneDecayLogic">The ToneDecayLogic.</param>
        /// <param name="mainLogic">The mainLogic.</param>
        public ToneDecayCommandControl(ToneDecayLogic toneDecayLogic, MainLogic mainLogic)
            : base(toneDecayLogic, mainLogic)
        {
            this.toneDecayLogic = toneDecayLogic;
            this.mainLogic = mainLogic;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>Is the command executed or not.</returns>
        public override bool ExecuteCommand(Command command)
        {
            switch (command.Id)
            {
                case CommandIds.CommandActiveAction:
                    // Converts the current sub-measurement type to a command id and executes again
                    // with the command from GetNextIterator; the nested result is discarded, so
                    // this case returns true whatever it yields.
                    ExecuteCommand(command.GetNextIterator(EnumConverter.SubMeasurementType2CommandId(toneDecayLogic.SubMeasurementType)));
                    return true;

                default:
                    return base.ExecuteCommand(command);
            }

        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="commandId">The command id.</param>
        /// <returns>Is the command executed or not.</returns>
        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                    #region CHANNEL_CHANGE COMMANDS

                case CommandIds.CommandOutputChannel:
                    // Chooses the opposite ear: if channel 1 is on the left ear, right headphones
                    // only; for any other ear side, left headphones only.
                    OutputChannel commandOutputCh =
                        toneDecayLogic.OutputChannel1.GetEarSide() == EarSide.Left
                            ? OutputChannel.HeadphonesOnlyRight
                            : OutputChannel.HeadphonesOnlyLeft;

                    // The output changes only if the opposite side is among the available outputs;
                    // true is returned even when nothing changed.
                    if (toneDecayLogic.AvailebelOutputs().Contains(commandOutputCh))
                    {
                        toneDecayLogic.OutputChannel1 = commandOutputCh;
                    }
                    return true;

                #endregion CHANNEL_CHANGE COMMANDS

                #region TONE COMMANDS

                case CommandIds.CommandFrequencyUp:
                    toneDecayLogic.NextFrequency();
                    return true;
                case CommandIds.CommandFrequencyDown:
                    toneDecayLogic.PreviousFrequency();
                    return true;
                case CommandIds.CommandExtendedRange:
                    // Each press flips the flag, so two presses restore the starting value.
                    toneDecayLogic.ExtendedRange = !toneDecayLogic.ExtendedRange;
                    return true;

                #endregion Tone Commands

                #region MODE COMMANDS

                case CommandIds.CommandEditMode:
                    toneDecayLogic.EditMode = !toneDecayLogic.EditMode;
                    return true;
                case CommandIds.CommandSycronMode:
                    toneDecayLogic.SycronMode = !toneDecayLogic.SycronMode;
                    return true;

                #endregion MODE COMMANDS

                #region PAPER TOOLS COMMANDS

                case CommandIds.CommandRemoveLastThreshold:
                    // Removes the threshold that matches channel 1's ear side, its frequency cast
                    // to int, its intensity and its conduction type.
                    mainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.RemoveThreshold(
                        toneDecayLogic.OutputChannel1.GetEarSide(),
                        (int)toneDecayLogic.Frequency,
                        toneDecayLogic.IntensityChannel1,
                        toneDecayLogic.OutputChannel1.GetConductionType());
                    return true;
                case CommandIds.CommandHighFrequecyMode:
                    // Normal is the fallback for any state not listed below.
                    var nxtHF = HighFrequencyState.Normal;
                    // Normal and ExtendedRange both go to ExtendedFrequency, and ExtendedFrequency
                    // goes back to Normal. For example, ExtendedRange → ExtendedFrequency →
                    // Normal.
                    switch (toneDecayLogic.HighFrequencyState)
                    {
                        case HighFrequencyState.Normal:
                        case HighFrequencyState.ExtendedRange:
                            nxtHF = HighFrequencyState.ExtendedFrequency;
                            break;
                        case HighFrequencyState.ExtendedFrequency:
                            nxtHF = HighFrequencyState.Normal;
                            break;
                    }

                    toneDecayLogic.HighFrequencyState = nxtHF;
                    return true;

                case CommandIds.CommandExtendedRangeFh:
                    // Uses the same HighFrequencyState as the previous case, so switching extended
                    // range on here leaves extended frequency off.
                    var nxtEx = HighFrequencyState.Normal;
                    // Normal and ExtendedFrequency both go to ExtendedRange, and ExtendedRange
                    // goes back to Normal.
                    switch (toneDecayLogic.HighFrequencyState)
                    {
                        case HighFrequencyState.Normal:
                        case HighFrequencyState.ExtendedFrequency:
                            nxtEx = HighFrequencyState.ExtendedRange;
                            break;
                        case HighFrequencyState.ExtendedRange:
                            nxtEx = HighFrequencyState.Normal;
                            break;
                    }

                    toneDecayLogic.HighFrequencyState = nxtEx;
                    return true;
                case CommandIds.CommandMultiFrequency:
                    toneDecayLogic.MultiFrequency = !toneDecayLogic.MultiFrequency;
                    return true;
                case CommandIds.CommandRemoveCurve:
                    // Uses the same ear, frequency, intensity and conduction key as the threshold
                    // removal, but calls RemoveCurve.
                    mainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.RemoveCurve(
                        toneDecayLogic.OutputChannel1.GetEarSide(),
                        (int)toneDecayLogic.Frequency,
                        toneDecayLogic.IntensityChannel1,
                        toneDecayLogic.OutputChannel1.GetConductionType());
                    return true;
                case CommandIds.CommandToolAuto:
                    // The sub-measurement type set by this case and the next three is the value
                    // the active-action command later converts to a command id.
                    toneDecayLogic.SubMeasurementType = SubMeasurementTypes.Auto;
                    return true;
                case CommandIds.CommandSubToolNone:
                    toneDecayLogic.SubMeasurementType = SubMeasurementTypes.None;
                    return true;
                case CommandIds.CommandToolTone:
                    toneDecayLogic.SubMeasurementType = SubMeasurementTypes.Tone;
                    return true;
                case CommandIds.CommandToolFree:
                    toneDecayLogic.SubMeasurementType = SubMeasurementTypes.Free;
                    return true;

                #endregion PAPER TOOLS COMMANDS

                #region PRESENTATION COMMANDS

                case CommandIds.CommandPresentation:
                    // The presentation command id is forwarded unchanged to the logic's
                    // GUICommandEvents.
                    toneDecayLogic.GUICommandEvents(commandId);
                    return true;

                #endregion Presentation Commands

                default:
                    // The base class decides the result for any id not handled above.
                    return base.ExecuteCommand(commandId);
            }
        }

    }

}
