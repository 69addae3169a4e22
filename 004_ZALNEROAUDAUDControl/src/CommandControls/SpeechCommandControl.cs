/*
 * Maps keyboard and GUI commands for speech audiometry onto a SpeechLogic instance and passes
 * anything it does not recognise to BaseCommandControl. The Command overload handles only Store.
 * It picks a follow-up command from the current measurement and sub-measurement type and feeds it
 * back into ExecuteCommand. The CommandIds overload toggles flags, switches measurement modes,
 * stores results, scores words and drives optional wave playback. Cases handled here return true
 * once they have acted.
 */
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.CommonLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.AUDSettingsData.Enums;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class SpeechCommandControl : BaseCommandControl
    {
        /// <summary>
        /// Typed references to the same objects handed to the base constructor, giving access to
        /// SpeechLogic members and the session manager of MainLogic.
        /// </summary>
        private readonly SpeechLogic speechLogic;
        private readonly MainLogic mainLogic;        

        public SpeechCommandControl(SpeechLogic speechLogic, MainLogic mainLogic)
            : base(speechLogic, mainLogic)
        {
            this.speechLogic = speechLogic;
            this.mainLogic = mainLogic;
        }
        

        public override bool ExecuteCommand(Command command)
        {
            switch (command.Id)
            {                
                // Store is resolved here from the current measurement, so the Store case in the
                // CommandIds overload is reached only when that id is passed in directly. A
                // measurement type not listed, or WRS with neither WR2 nor WR3 shown, does nothing
                // and still returns true.
                case CommandIds.Store:
                    switch (speechLogic.SpeechMeasurementType)
                    {
                        case SpeechMeasurementTypes.SpeechRecognitionThreshold:
                            // Each SRT sub-mode leads to a different command, each taken through
                            // GetNextIterator: QuickMode to TestMode, NormalMode to TransducerMode
                            // and ContinuousMode to StimuliMode.
                            switch (speechLogic.SubMeasurementType)
                            {
                                case SubMeasurementTypes.QuickMode:
                                    this.ExecuteCommand(command.GetNextIterator(CommandIds.TestMode));
                                    break;
                                case SubMeasurementTypes.NormalMode:
                                    this.ExecuteCommand(command.GetNextIterator(CommandIds.TransducerMode));
                                    break;
                                case SubMeasurementTypes.ContinuousMode:
                                    this.ExecuteCommand(command.GetNextIterator(CommandIds.StimuliMode));
                                    break;
                            }
                            break;
                        case SpeechMeasurementTypes.WRS:
                            // From WRS the next list type is WR2 when it is shown, otherwise WR3
                            // when it is shown. These calls go straight to the CommandIds
                            // overload, which also resets the sub-measurement type to QuickMode.
                            if (speechLogic.Protocol.SpeechSettings.ShowWR2)
                            {
                                this.ExecuteCommand(CommandIds.WR2Mode);
                            }
                            else if (speechLogic.Protocol.SpeechSettings.ShowWR3)
                            {
                                this.ExecuteCommand(CommandIds.WR3Mode);
                            }
                            break;
                        case SpeechMeasurementTypes.WR2:
                            // WR2 moves on to WR3 directly only if WR3 is shown; otherwise WR3Mode
                            // is handed to GetNextIterator instead.
                            if (speechLogic.Protocol.SpeechSettings.ShowWR3)
                            {
                                this.ExecuteCommand(CommandIds.WR3Mode);
                            }
                            else
                            {
                                this.ExecuteCommand(command.GetNextIterator(CommandIds.WR3Mode));
                            }
                            break;
                        case SpeechMeasurementTypes.WR3:
                            // WR3 takes the GetNextIterator path with WR3Mode in every case.
                            this.ExecuteCommand(command.GetNextIterator(CommandIds.WR3Mode));
                            break;
                    }
                    return true;
                default:
                    return base.ExecuteCommand(command);
            }
        }

        /// <summary>
        /// Returns false only for the wave playback commands when no WaveLogic is present; unknown
        /// ids go to the base class.
        /// </summary>
        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                // The four store variants differ in calling Store or Store2 and in the
                // ThresholdStatus: StoreNotHeard and StoreNotHeard1 record Threshold, while
                // StoreNotHeard2 and DoNotHearNotHeard1 record NoResponse.
                case CommandIds.StoreNotHeard:
                    speechLogic.Store(true, ThresholdStatus.Threshold);
                    return true;
                case CommandIds.StoreNotHeard2:
                    speechLogic.Store(true, ThresholdStatus.NoResponse);
                    return true;
                case CommandIds.StoreNotHeard1:
                    speechLogic.Store2(ThresholdStatus.Threshold, true);
                    return true;
                case CommandIds.DoNotHearNotHeard1:
                    speechLogic.Store2(ThresholdStatus.NoResponse, true);
                    return true;
                case CommandIds.ExtendedRange:
                    speechLogic.ExtendedRange = !speechLogic.ExtendedRange;
                    return true;
                // PulsMode flips SycronMode on each press.
                case CommandIds.PulsMode:
                    speechLogic.SycronMode = !speechLogic.SycronMode;
                    return true;
                case CommandIds.RemoveThreshold:
                    // The entry to remove is matched by the ear side and conduction type of output
                    // channel 1, the current score and the channel 1 intensity.
                    mainLogic.SessionManager.CurrentSession.TestDataSet.SpeechDataSet.RemoveThreshold(speechLogic.OutputChannel1.GetEarSide(), speechLogic.Score, speechLogic.IntensityChannel1, speechLogic.OutputChannel1.GetConductionType());
                    return true;
                // Cycles the measurement type WRS to WR2 to WR3 and back to WRS. Any other type,
                // including SRT and WR3, lands on WRS, and the sub-measurement type is left
                // unchanged here.
                case CommandIds.Store:
                    switch (speechLogic.SpeechMeasurementType)
                    {
                        case SpeechMeasurementTypes.WRS:
                            speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.WR2;
                            break;
                        case SpeechMeasurementTypes.WR2:
                            speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.WR3;
                            break;
                        default:
                            speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.WRS;
                            break;
                    }
                    return true;
                // These mode commands set both types together. An SRT mode always carries its
                // sub-mode, and WRS, WR2 and WR3 always reset the sub-mode to QuickMode.
                case CommandIds.TestMode:
                    speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.SpeechRecognitionThreshold;
                    speechLogic.SubMeasurementType = SubMeasurementTypes.QuickMode;
                    return true;
                case CommandIds.TransducerMode:
                    speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.SpeechRecognitionThreshold;
                    speechLogic.SubMeasurementType = SubMeasurementTypes.NormalMode;
                    return true;
                case CommandIds.StimuliMode:
                    speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.SpeechRecognitionThreshold;
                    speechLogic.SubMeasurementType = SubMeasurementTypes.ContinuousMode;
                    return true;
                case CommandIds.WRSMode:
                    speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.WRS;
                    speechLogic.SubMeasurementType = SubMeasurementTypes.QuickMode;
                    return true;
                case CommandIds.WR2Mode:
                    speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.WR2;
                    speechLogic.SubMeasurementType = SubMeasurementTypes.QuickMode;
                    return true;
                case CommandIds.WR3Mode:
                    speechLogic.SpeechMeasurementType = SpeechMeasurementTypes.WR3;
                    speechLogic.SubMeasurementType = SubMeasurementTypes.QuickMode;
                    return true;
                case CommandIds.OutputChannelSwitch:
                    // A left ear side moves channel 1 to Right and every other side to Left, with
                    // no check of the available outputs.
                    speechLogic.OutputChannel1 = speechLogic.OutputChannel1.GetEarSide() == EarSide.Left ? OutputChannel.Right : OutputChannel.Left;
                    return true;
                // Scores run from 0 to 3. WordIncorrect counts as 0 and WordCorrect as 3, the
                // lowest and highest scores.
                case CommandIds.Score0:
                case CommandIds.WordIncorrect:
                    speechLogic.AddWordScore(0);
                    return true;
                case CommandIds.Score1:
                    speechLogic.AddWordScore(1);
                    return true;
                case CommandIds.Score2:
                    speechLogic.AddWordScore(2);
                    return true;
                case CommandIds.Score3:
                case CommandIds.WordCorrect:
                    speechLogic.AddWordScore(3);
                    return true;
                // Without a WaveLogic the three playback commands return false, so the press is
                // reported as unhandled.
                case CommandIds.PlayWave:
                    if (speechLogic.WaveLogic == null)
                        return false;
                    speechLogic.WaveLogic.Play();
                    return true;
                case CommandIds.StopWave:
                    if (speechLogic.WaveLogic == null)
                        return false;
                    speechLogic.WaveLogic.Stop();
                    return true;
                case CommandIds.PlayStopWave:
                    if (speechLogic.WaveLogic == null)
                        return false;
                    // A playing wave is stopped; any other playback state starts playback.
                    if (speechLogic.WaveLogic.PlayBackState == PlayBackState.Playing)
                        speechLogic.WaveLogic.Stop();
                    else
                        speechLogic.WaveLogic.Play();
                    return true;
                case CommandIds.Monitor:
                    speechLogic.Binaural = !speechLogic.Binaural;
                    return true;
                // Hearing becomes NoHearing, and any other condition becomes Hearing.
                case CommandIds.THCondition:
                    speechLogic.THCondition = speechLogic.THCondition == THCondidtion.Hearing ? THCondidtion.NoHearing : THCondidtion.Hearing;
                    return true;
                case CommandIds.EditMode:
                    speechLogic.EditMode = !speechLogic.EditMode;
                    return true;
                case CommandIds.UndoUserMeasureInterval:
                    speechLogic.GUICommandEvents(commandId);
                    return true;
                // Unlike the playback commands, Play and Pause return true even without a
                // WaveLogic. Play advances to the next speech type and Pause to the next speech
                // list.
                case CommandIds.Play:
                        if (speechLogic.WaveLogic != null)
                        {
                            speechLogic.WaveLogic.NextSpeechType();
                        }
                        return true;
                case CommandIds.Pause:
                        if (speechLogic.WaveLogic != null)
                        {
                            speechLogic.WaveLogic.NextSpeechList();
                        }
                        return true;
                // Ids not handled for speech fall back to the shared handling in
                // BaseCommandControl.
                default:
                    return base.ExecuteCommand(commandId);
            }
        }

        
    }
}
