/*
 * Maps command ids onto changes in the state of a test logic object: channel inputs and outputs,
 * presentation state, pulse type, intensity step, masking type, monitor, talk-back and
 * talk-forward, plus the current test type held by the main logic. The Command overload handles
 * cycling ids. It turns the current setting into a CommandIds value, asks the command for the next
 * iterator from it and executes that. Every other id goes on to the CommandIds overload, which
 * applies one change per id. Both overloads read and write the single test logic object passed to
 * the constructor.
 */
using System;
using System.Linq;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    /// <summary>
    /// Both ExecuteCommand overloads are virtual, so a derived control can take over ids before
    /// this dispatch. The Command overload falls back to the CommandIds one through a virtual call,
    /// so an override of that overload also sees the ids forwarded from here.
    /// </summary>
    public class BaseCommandControl
    {
        #region Attributes
        /// <summary>
        /// The test logic every command acts on. It is readonly, so switching the current test
        /// through mainLogic does not retarget this instance. It is dereferenced at the start of
        /// every CommandIds call, so it must not be null.
        /// </summary>
        private readonly TestLogicBase testLogic;
        /// <summary>
        /// Used only by the tab-switch ids to change the current test type; no other command here
        /// touches it.
        /// </summary>
        private readonly MainLogic mainLogic;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores both references without checks; see the fields for which calls need them.
        /// </summary>
        public BaseCommandControl(TestLogicBase testLogic, MainLogic mainLogic)
        {
            this.testLogic = testLogic;
            this.mainLogic = mainLogic;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns true for every id listed in the switch, whatever the execution of the stepped id
        /// returns; other ids get the CommandIds overload's result. The current setting is read
        /// from testLogic at call time, so a cycle continues from the real state even if another id
        /// changed it in between.
        /// </summary>
        public virtual bool ExecuteCommand(Command command)
        {
            switch (command.Id)
            {
                // Output switching for channel 2 starts from channel 2's current output, converted
                // to an id with Channel2 as the context.
                case CommandIds.OutputSwitchChanel2:
                    ExecuteCommand(command.GetNextIterator(testLogic.OutputChannel2.GetAsCommandId(Channel.Channel2)));
                    return true;

                // Unlike the channel 2 input case, no list of available signals is passed here;
                // only the current input id goes to GetNextIterator.
                case CommandIds.InputChannel1:
                    ExecuteCommand(command.GetNextIterator(testLogic.InputChannel1.GetAsCommandId(Channel.Channel1)));
                    return true;

                case CommandIds.InputChannel2:
                    // The second argument is the set of signals channel 2 can currently offer,
                    // mapped to channel 2 command ids, so GetNextIterator receives it together
                    // with the current input id.
                    ExecuteCommand(command.GetNextIterator(testLogic.InputChannel2.GetAsCommandId(Channel.Channel2),
                        testLogic.AvailebelSignals(Channel.Channel2).Select(n => n.GetAsCommandId(Channel.Channel2))));
                    return true;

                // An output that is not in the key's cycle (bone, insert) steps on from the air
                // output of its own ear, so the key still moves it to the other ear.
                case CommandIds.OutputSwitchChanel1:
                    // If the ear side is neither Left nor Right, the unlisted id is passed on
                    // unchanged. The stepped id can land on the OutputLeftChanel1 or
                    // OutputRightChanel1 cases below, which flip the output only when it sits on
                    // the other ear.
                    var output1 = testLogic.OutputChannel1.GetAsCommandId(Channel.Channel1);
                    var ear1 = testLogic.OutputChannel1.GetEarSide();
                    if (!command.Iterators.Contains(output1) && (ear1 == EarSide.Left || ear1 == EarSide.Right))
                        output1 = ear1 == EarSide.Left ? CommandIds.OutputLeftChanel1 : CommandIds.OutputRightChanel1;
                    ExecuteCommand(command.GetNextIterator(output1));
                    return true;

                // All three channel 2 presentation ids start from the same current channel 2
                // state; they differ only in the command object handed to GetNextIterator.
                case CommandIds.PresentationStateChannel2:
                case CommandIds.PresentationStateCwPwChannel2:
                case CommandIds.PresentationStateRfWavChannel2:
                    ExecuteCommand(command.GetNextIterator(testLogic.PresentationStateChannel2.GetAsCommandId(Channel.Channel2)));
                    return true;
                case CommandIds.PulsePresentationType:
                    // A pulse type not covered below leaves Unknown as the starting id handed to
                    // GetNextIterator.
                    var commandId = CommandIds.Unknown;
                    switch (testLogic.PulseType)
                    {
                        case PulseType.Continuous: commandId = CommandIds.PulsePresentationTypeContinuous; break;
                        case PulseType.Pulse_2_Hz: commandId = CommandIds.PulsePresentationTypePulse2; break;
                        case PulseType.Pulse_0_7_Hz: commandId = CommandIds.PulsePresentationTypePulse0; break;
                    }

                    ExecuteCommand(command.GetNextIterator(commandId));
                    return true;

                case CommandIds.PresentationStateChannel1:
                    ExecuteCommand(command.GetNextIterator(testLogic.PresentationStateChannel1.GetAsCommandId(Channel.Channel1)));
                    return true;
                // Intercepted here, so a Command carrying IntensityStepSwitch steps through the
                // command's iterators from the current step id. The fixed cycle for this id in the
                // CommandIds overload runs only when the id is passed to that overload directly.
                case CommandIds.IntensityStepSwitch:
                    ExecuteCommand(command.GetNextIterator(testLogic.IntensityStep.GetAsCommandId()));
                    return true;

                // Starts from the masking type currently selected on the interaural attenuation
                // logic, as returned by its own command id conversion.
                case CommandIds.InterauralMaskingType:
                    ExecuteCommand(command.GetNextIterator(testLogic.InterauralAttenuationLogic.GetcurrentmaskingTypeAsCommandId()));
                    return true;
            }
            // Any id not listed above, including every one-shot id handled below, is resolved by
            // the CommandIds overload, and its result is returned as is.
            return ExecuteCommand(command.Id);
        }

        /// <summary>
        /// Applies the single change an id stands for, in place, to testLogic or mainLogic. Returns
        /// false for ids it does not list. While talk-forward is on, it also returns false for
        /// everything except three ids.
        /// </summary>
        public virtual bool ExecuteCommand(CommandIds commandId)
        {
            // While talk-forward is active it takes over the channel 1 intensity ids and blocks
            // every other id, including tab switches and output changes, until it is turned off
            // with TalkForwardLogicStartStop.
            if (testLogic.TalkForwardLogic != null && testLogic.TalkForwardLogic.Enabled)
            {
                switch (commandId)
                {
                    // Each press moves the talk-forward level by 3 instead of changing the channel
                    // 1 intensity, e.g. 40 becomes 43; no bound is applied in this method.
                    case CommandIds.IncreaseIntensityChannel1: //вверх
                        if (testLogic.TalkForwardLogic.Enabled)
                            testLogic.TalkForwardLogic.Level += 3d;
                        return true;
                    case CommandIds.DecreaseIntensityChannel1: //вниз
                        if (testLogic.TalkForwardLogic.Enabled)
                            testLogic.TalkForwardLogic.Level -= 3d;
                        return true;
                    // Enabled is already true in this block, so this always turns talk-forward
                    // off; turning it on happens in the matching case further down.
                    case CommandIds.TalkForwardLogicStartStop:
                        testLogic.TalkForwardLogic.Enabled = !testLogic.TalkForwardLogic.Enabled;
                        return true;
                    default:
                        return false;
                }
            }

            // Normal dispatch, reached when the talk-forward logic is absent or off.
            switch (commandId)
            {
                // Both virtual-channel ids toggle the full two-channel mode of their channel by
                // passing the negated current flag.
                case CommandIds.VirtualChanel1InFul2ChannelSwitch:
                    testLogic.ChangeVirtualChannel1ToFull2Channel(!testLogic.VirtualChannel1InFull2Channel);
                    return true;

                case CommandIds.VirtualChanel2InFul2ChannelSwitch:
                    testLogic.ChangeVirtualChannel2ToFull2Channel(!testLogic.VirtualChannel2InFull2Channel);
                    return true;

                case CommandIds.IncreaseIntensityChannel1://вверх
                    testLogic.IncreaseIntensityChannel1();
                    return true;

                case CommandIds.DecreaseIntensityChannel1: //вниз
                    testLogic.DecreaseIntensityChannel1();
                    return true;

                case CommandIds.IncreaseIntensityChannel2:
                    testLogic.IncreaseIntensityChannel2();
                    return true;

                case CommandIds.DecreaseIntensityChannel2:
                    testLogic.DecreaseIntensityChannel2();
                    return true;

                // TipImage and TipInsertBeep alternate; any other channel 1 input goes to TipImage
                // first.
                case CommandIds.TipImage:
                    testLogic.InputChannel1 = testLogic.InputChannel1 == InputChannel.TipImage ? InputChannel.TipInsertBeep : InputChannel.TipImage;
                    return true;

                // These ids set a fixed presentation state rather than cycling, so pressing the
                // same one again writes the same state.
                case CommandIds.PresentationStateRfChannel1:
                    testLogic.PresentationStateChannel1 = PresentationState.Rf;
                    return true;

                case CommandIds.PresentationStateCwSignalChannel1:
                    testLogic.PresentationStateChannel1 = PresentationState.Cw;
                    return true;

                case CommandIds.PresentationStateRfChannel2:
                    testLogic.PresentationStateChannel2 = PresentationState.Rf;
                    return true;

                case CommandIds.PresentationStateCwSignalChannel2:
                    testLogic.PresentationStateChannel2 = PresentationState.Cw;
                    return true;

                case CommandIds.PresentationStatePsSignalChannel2:
                    testLogic.PresentationStateChannel2 = PresentationState.Pw;
                    return true;

                case CommandIds.PresentationStateWavChannel2:
                    testLogic.PresentationStateChannel2 = PresentationState.Wav;
                    return true;

                // Only moves the output when it is on the right ear. An output already on the
                // left, or one with another ear side, is left alone, yet true is still returned.
                case CommandIds.OutputLeftChanel1:
                    if (testLogic.OutputChannel1.GetEarSide() == EarSide.Right)
                        testLogic.OutputChannel1 = testLogic.OutputChannel1.GetOppesiteOutputChannel();
                    return true;

                // Mirror of the left case: flips to the opposite output only from a left-ear
                // output.
                case CommandIds.OutputRightChanel1:
                    if (testLogic.OutputChannel1.GetEarSide() == EarSide.Left)
                        testLogic.OutputChannel1 = testLogic.OutputChannel1.GetOppesiteOutputChannel();

                    return true;
                // In virtual full two-channel mode the first press only leaves that mode and keeps
                // the current output; a second press is needed to pick a loudspeaker. The same
                // gate precedes most of the output ids below.
                case CommandIds.OutputLauspeakerChanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        var contains = testLogic.AvailebelOutputs(Channel.Channel1);

                        // With both loudspeakers available, LoudSpeakerLeft or BoneRight leads to
                        // LoudSpeakerRight and anything else to LoudSpeakerLeft. So BoneLeft gives
                        // LoudSpeakerLeft and LoudSpeakerRight gives LoudSpeakerLeft. With only
                        // one side available that side is taken; if neither is listed,
                        // LoudSpeakerRight is set.
                        if (contains.Contains(OutputChannel.LoudSpeakerLeft) && contains.Contains(OutputChannel.LoudSpeakerRight))
                            testLogic.OutputChannel1 = testLogic.OutputChannel1 == OutputChannel.LoudSpeakerLeft || testLogic.OutputChannel1 == OutputChannel.BoneRight
                                ? OutputChannel.LoudSpeakerRight
                                : OutputChannel.LoudSpeakerLeft;
                        else
                            testLogic.OutputChannel1 = contains.Contains(OutputChannel.LoudSpeakerLeft)
                                ? OutputChannel.LoudSpeakerLeft
                                : OutputChannel.LoudSpeakerRight;
                    }
                    return true;

                case CommandIds.OutputBoneChanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        var boneContains = testLogic.AvailebelOutputs(Channel.Channel1);
                        // Bone counterpart of the loudspeaker case: BoneLeft or LoudSpeakerRight
                        // lead to BoneRight, and everything else to BoneLeft. So LoudSpeakerLeft
                        // gives BoneLeft and BoneRight gives BoneLeft. With neither bone side
                        // listed, BoneRight is set.
                        if (boneContains.Contains(OutputChannel.BoneLeft) && boneContains.Contains(OutputChannel.BoneRight))
                            testLogic.OutputChannel1 = testLogic.OutputChannel1 == OutputChannel.BoneLeft || testLogic.OutputChannel1 == OutputChannel.LoudSpeakerRight
                                ? OutputChannel.BoneRight
                                : OutputChannel.BoneLeft;
                        else
                            testLogic.OutputChannel1 = boneContains.Contains(OutputChannel.BoneLeft)
                                ? OutputChannel.BoneLeft
                                : OutputChannel.BoneRight;
                    }
                    return true;
                // Gated on channel 2's own virtual mode flag and on the outputs available to
                // channel 2.
                case CommandIds.OutputLauspeakerSPChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        var contains = testLogic.AvailebelOutputs(Channel.Channel2);

                        // The side is taken from channel 1's output. LoudSpeakerRight or BoneRight
                        // on channel 1 gives LoudSpeakerRight, and any other channel 1 output
                        // gives LoudSpeakerLeft, regardless of channel 2's current output.
                        if (contains.Contains(OutputChannel.LoudSpeakerLeft) && contains.Contains(OutputChannel.LoudSpeakerRight))
                            testLogic.OutputChannel2 = testLogic.OutputChannel1 == OutputChannel.LoudSpeakerRight || testLogic.OutputChannel1 == OutputChannel.BoneRight
                                ? OutputChannel.LoudSpeakerRight
                                : OutputChannel.LoudSpeakerLeft;
                        else
                            testLogic.OutputChannel2 = contains.Contains(OutputChannel.LoudSpeakerLeft)
                                ? OutputChannel.LoudSpeakerLeft
                                : OutputChannel.LoudSpeakerRight;
                    }

                    return true;

                case CommandIds.OutputBoneSPChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        var boneContains = testLogic.AvailebelOutputs(Channel.Channel2);
                        if (boneContains.Contains(OutputChannel.BoneLeft) && boneContains.Contains(OutputChannel.BoneRight))
                        {
                            // When channel 1 is on bone, channel 2 alternates sides on each press:
                            // BoneLeft becomes BoneRight, and any other channel 2 output becomes
                            // BoneLeft. Otherwise the side follows channel 1, with
                            // LoudSpeakerRight on channel 1 giving BoneRight.
                            if (testLogic.OutputChannel1.IsBone())
                                testLogic.OutputChannel2 = testLogic.OutputChannel2 == OutputChannel.BoneLeft
                                    ? OutputChannel.BoneRight
                                    : OutputChannel.BoneLeft;
                            else
                                testLogic.OutputChannel2 = testLogic.OutputChannel1 == OutputChannel.BoneRight || testLogic.OutputChannel1 == OutputChannel.LoudSpeakerRight
                                        ? OutputChannel.BoneRight
                                        : OutputChannel.BoneLeft;
                        }
                        else
                            testLogic.OutputChannel2 = boneContains.Contains(OutputChannel.BoneLeft)
                                ? OutputChannel.BoneLeft
                                : OutputChannel.BoneRight;
                    }
                    return true;

                // Alternates channel 1 between the two speech loudspeaker outputs; any other
                // channel 1 output becomes LoudSpeakerSpeech.
                case CommandIds.OutputLeftSPChanel2:
                    testLogic.OutputChannel1 = testLogic.OutputChannel1 == OutputChannel.LoudSpeakerSpeech
                        ? OutputChannel.LoudSpeakerSpeech_2
                        : OutputChannel.LoudSpeakerSpeech;
                    return true;

                // Alternates channel 1 between the insert outputs; any output other than
                // InsertLeft becomes InsertLeft.
                case CommandIds.OutputRightSPChanel2:
                    testLogic.OutputChannel1 = testLogic.OutputChannel1 == OutputChannel.InsertLeft
                        ? OutputChannel.InsertRight
                        : OutputChannel.InsertLeft;
                    return true;

                // With channel 1 monitoring available, presses cycle through off, channel 1 only,
                // channel 2 only, both, and back to off. Channel 2 is toggled only when channel 1
                // was on before the press. Without channel 1 available, both flags flip on every
                // press. Nothing changes when there is no monitor logic.
                case CommandIds.MonitorSwitch:
                    if (testLogic.MonitorLogic != null)
                    {
                        if (testLogic.MonitorLogic.Channel1Enabled || !testLogic.MonitorLogic.IsAvailebelChannel1)
                            testLogic.MonitorLogic.Channel2Enabled = !testLogic.MonitorLogic.Channel2Enabled;
                        testLogic.MonitorLogic.Channel1Enabled = !testLogic.MonitorLogic.Channel1Enabled;
                    }
                    // This case leaves the switch by break, so the method returns false for
                    // MonitorSwitch even after changing the monitor state.
                    break;

                // Alternates channel 1 between the two monitor inputs; any other input becomes
                // MonitorLeft.
                case CommandIds.InputChanel1Channel2Switch:
                    testLogic.InputChannel1 = testLogic.InputChannel1 == InputChannel.MonitorLeft ? InputChannel.MonitorRight : InputChannel.MonitorLeft;
                    return true;

                // Cycles NarrowBandNoise to WhiteNoise to SpeechNoise and back; any non-noise
                // input enters the cycle at NarrowBandNoise.
                case CommandIds.NoiseInputSwitch:
                    if (testLogic.InputChannel1 == InputChannel.WhiteNoise)
                    {
                        testLogic.InputChannel1 = InputChannel.SpeechNoise;
                    }
                    else if (testLogic.InputChannel1 == InputChannel.NarrowBandNoise)
                    {
                        testLogic.InputChannel1 = InputChannel.WhiteNoise;
                    }
                    else
                    {
                        testLogic.InputChannel1 = InputChannel.NarrowBandNoise;
                    }
                    return true;

                // Alternates between the two virtual inputs; any other input becomes
                // VirtualChannel1.
                case CommandIds.VirtualInputSwitch:
                    testLogic.InputChannel1 = testLogic.InputChannel1 == InputChannel.VirtualChannel1 ? InputChannel.VirtualChannel2 : InputChannel.VirtualChannel1;
                    return true;

                // Toggles channel 2 into the mix output. Leaving it picks whatever
                // GetOppesiteOutputChannel gives for channel 1's current output, not channel 2's
                // previous output.
                case CommandIds.OutputMixChanel1And2Channel2:
                    testLogic.OutputChannel2 = testLogic.OutputChannel2 != OutputChannel.MixChannel1Channel2
                        ? OutputChannel.MixChannel1Channel2
                        : testLogic.OutputChannel1.GetOppesiteOutputChannel();

                    return true;
                // The tone switch ids set fixed values rather than toggling. ToneSwitch1Channel1
                // and ToneSwitch1Channel2 set ToneSwitchChannel1 to false and true.
                // ToneSwitch2Channel2 and ToneSwitch2Channel1 set ToneSwitchChannel2 to false and
                // true.
                case CommandIds.ToneSwitch1Channel1:
                    testLogic.ToneSwitchChannel1 = false;
                    return true;
                case CommandIds.ToneSwitch1Channel2:
                    testLogic.ToneSwitchChannel1 = true;
                    return true;
                case CommandIds.ToneSwitch2Channel2:
                    testLogic.ToneSwitchChannel2 = false;
                    return true;
                case CommandIds.ToneSwitch2Channel1:
                    testLogic.ToneSwitchChannel2 = true;
                    return true;
                // Direct channel 1 output ids either leave virtual full two-channel mode or, when
                // that mode is off, set one fixed output. A press made while in that mode
                // therefore does not select the output.
                case CommandIds.OutputLeftChanel1LoudSpeaker:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.LoudSpeakerLeft;
                    }
                    return true;

                case CommandIds.OutputBoneLeftChanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.BoneLeft;
                    }
                    return true;

                case CommandIds.OutputRightChanel1LoudSpeaker:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.LoudSpeakerRight;
                    }
                    return true;

                case CommandIds.OutputBoneRightChanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.BoneRight;
                    }
                    return true;

                case CommandIds.OutputSpeechChanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.LoudSpeakerSpeech;
                    }
                    return true;

                case CommandIds.OutputSpeech2Chanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.LoudSpeakerSpeech_2;
                    }
                    return true;

                case CommandIds.OutputInsertLeftChanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.InsertLeft;
                    }
                    return true;

                case CommandIds.OutputInsertRightChanel1:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.InsertRight;
                    }
                    return true;

                // The external and high-frequency outputs are set without the virtual-mode check
                // used by the neighbouring cases, so they apply even while channel 1 is in full
                // two-channel mode.
                case CommandIds.OutputLeftExternalChanel1:
                    testLogic.OutputChannel1 = OutputChannel.LeftExternalSpeaker;
                    return true;

                case CommandIds.OutputRightExternalChanel1:
                    testLogic.OutputChannel1 = OutputChannel.RightExternalSpeaker;
                    return true;

                case CommandIds.OutputLeftHighFrequencyChanel1:
                    testLogic.OutputChannel1 = OutputChannel.HighFrequency;
                    return true;

                case CommandIds.OutputPulsedPressureStimulation:
                    if (testLogic.VirtualChannel1InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel1ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel1 = OutputChannel.PulsedPressureStimulation;
                    }
                    return true;

                // The channel 2 direct output ids follow the same pattern, gated on channel 2's
                // own virtual mode flag.
                case CommandIds.OutputPulsedPressureStimulationSp:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.PulsedPressureStimulation;
                    }
                    return true;

                case CommandIds.OutputLeftChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.LoudSpeakerLeft;
                    }
                    return true;

                case CommandIds.OutputBoneLeftChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.BoneLeft;
                    }
                    return true;

                case CommandIds.OutputRightChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.LoudSpeakerRight;
                    }
                    return true;

                case CommandIds.OutputBoneRightChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.BoneRight;
                    }
                    return true;

                case CommandIds.OutputExternalSpeakerChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.ExternalLoudSpeaker;
                    }
                    return true;

                // Sets the mix output on channel 2 without the virtual-mode check; unlike
                // OutputMixChanel1And2Channel2 it never switches back.
                case CommandIds.OutputMixedChanel2:
                    testLogic.OutputChannel2 = OutputChannel.MixChannel1Channel2;
                    return true;

                case CommandIds.OutputInsertLeftChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.InsertLeft;
                    }
                    return true;

                case CommandIds.OutputInsertRightChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.InsertRight;
                    }
                    return true;

                case CommandIds.OutputSpeechChanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.LoudSpeakerSpeech;
                    }
                    return true;

                case CommandIds.OutputSpeech2Chanel2:
                    if (testLogic.VirtualChannel2InFull2Channel)
                    {
                        testLogic.ChangeVirtualChannel2ToFull2Channel(false);
                    }
                    else
                    {
                        testLogic.OutputChannel2 = OutputChannel.LoudSpeakerSpeech_2;
                    }
                    return true;

                // Direct input selections for channel 1 each write one fixed input and return
                // true; unlike the switch ids above, they never toggle, so repeating one writes
                // the same value again.
                case CommandIds.TipImageInput:
                    testLogic.InputChannel1 = InputChannel.TipImage;
                    return true;

                case CommandIds.InsertBeepInput:
                    testLogic.InputChannel1 = InputChannel.TipInsertBeep;
                    return true;

                case CommandIds.TipPickupInput:
                    testLogic.InputChannel1 = InputChannel.PickUp;
                    return true;

                case CommandIds.MicrophoneInput:
                    testLogic.InputChannel1 = InputChannel.Microphone;
                    return true;

                case CommandIds.AudioInput:
                    testLogic.InputChannel1 = InputChannel.Audio;
                    return true;

                case CommandIds.PatientInput:
                    testLogic.InputChannel1 = InputChannel.PatientResponse;
                    return true;

                case CommandIds.VirtualBoneInput:
                    testLogic.InputChannel1 = InputChannel.VirtualChannel1;
                    return true;

                case CommandIds.VirtualSpInput:
                    testLogic.InputChannel1 = InputChannel.VirtualChannel2;
                    return true;

                case CommandIds.NarrowBandNoiseInput:
                    testLogic.InputChannel1 = InputChannel.NarrowBandNoise;
                    return true;

                case CommandIds.WhiteNoiseInput:
                    testLogic.InputChannel1 = InputChannel.WhiteNoise;
                    return true;

                case CommandIds.SpeechNoiseInput:
                    testLogic.InputChannel1 = InputChannel.SpeechNoise;
                    return true;

                case CommandIds.ChildInput:
                    testLogic.InputChannel1 = InputChannel.FreeField;
                    return true;

                case CommandIds.MonitorLeftInput:
                    testLogic.InputChannel1 = InputChannel.MonitorLeft;
                    return true;

                case CommandIds.MonitorRightInput:
                    testLogic.InputChannel1 = InputChannel.MonitorRight;
                    return true;

                case CommandIds.WavFileInput:
                    testLogic.InputChannel1 = InputChannel.WavFile;
                    return true;

                // The same set of fixed input selections, applied to channel 2.
                case CommandIds.TipImageChannel2:
                    testLogic.InputChannel2 = InputChannel.TipImage;
                    return true;

                case CommandIds.InsertBeepInputChannel2:
                    testLogic.InputChannel2 = InputChannel.TipInsertBeep;
                    return true;

                case CommandIds.TipPickupInputChannel2:
                    testLogic.InputChannel2 = InputChannel.PickUp;
                    return true;

                case CommandIds.MicrophoneInputChannel2:
                    testLogic.InputChannel2 = InputChannel.Microphone;
                    return true;

                case CommandIds.AudioInputChannel2:
                    testLogic.InputChannel2 = InputChannel.Audio;
                    return true;

                case CommandIds.PatientInputChannel2:
                    testLogic.InputChannel2 = InputChannel.PatientResponse;
                    return true;

                case CommandIds.VirtualBoneInputChannel2:
                    testLogic.InputChannel2 = InputChannel.VirtualChannel1;
                    return true;

                case CommandIds.VirtualSpInputChannel2:
                    testLogic.InputChannel2 = InputChannel.VirtualChannel2;
                    return true;

                case CommandIds.NarrowBandNoiseInputChannel2:
                    testLogic.InputChannel2 = InputChannel.NarrowBandNoise;
                    return true;

                case CommandIds.WhiteNoiseInputChannel2:
                    testLogic.InputChannel2 = InputChannel.WhiteNoise;
                    return true;

                case CommandIds.SpeechNoiseInputChannel2:
                    testLogic.InputChannel2 = InputChannel.SpeechNoise;
                    return true;

                case CommandIds.ChildInputChannel2:
                    testLogic.InputChannel2 = InputChannel.FreeField;
                    return true;

                case CommandIds.MonitorLeftInputChannel2:
                    testLogic.InputChannel2 = InputChannel.MonitorLeft;
                    return true;

                case CommandIds.MonitorRightInputChannel2:
                    testLogic.InputChannel2 = InputChannel.MonitorRight;
                    return true;

                case CommandIds.WavFileInputChannel2:
                    testLogic.InputChannel2 = InputChannel.WavFile;
                    return true;

                // Tab ids change which test type mainLogic treats as current; this control keeps
                // acting on the testLogic it was built with.
                case CommandIds.AudiometricTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.Audiometric);
                    return true;

                case CommandIds.ReferenceTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.Master);
                    return true;

                case CommandIds.ImmitanceMeasurementsTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.ImmitanceMeasure);
                    return true;

                case CommandIds.RecordSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.Record);
                    return true;

                case CommandIds.IpdTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.Tone);
                    return true;

                case CommandIds.HearingAidTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.HearingAid);
                    return true;

                case CommandIds.ScreeningTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.Screening);
                    return true;

                case CommandIds.SpeechTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.Speech);
                    return true;

                case CommandIds.TinnitusTabSwitch:
                    mainLogic.SetCurrentTestLogic(TestType.Tinnitus);
                    return true;

                // Fixed pulse-type selections; these are the same ids the PulsePresentationType
                // case in the Command overload uses to describe the current pulse type.
                case CommandIds.PulsePresentationTypePulse0:
                    testLogic.PulseType = PulseType.Pulse_0_7_Hz;
                    return true;

                case CommandIds.PulsePresentationTypePulse2:
                    testLogic.PulseType = PulseType.Pulse_2_Hz;
                    return true;

                case CommandIds.PulsePresentationTypeContinuous:
                    testLogic.PulseType = PulseType.Continuous;
                    return true;

                // Fixed intensity step selections, matching the values the IntensityStepSwitch
                // cycle moves between.
                case CommandIds.RegularIntensityStep:
                    testLogic.IntensityStep = IntensitySteps.RegularStep;
                    return true;

                case CommandIds.SmallIntensityStep:
                    testLogic.IntensityStep = IntensitySteps.SmallStep;
                    return true;

                case CommandIds.BigIntensityStep:
                    testLogic.IntensityStep = IntensitySteps.BigStep;
                    return true;

                // Fixed masking type selections on the interaural attenuation logic.
                case CommandIds.ChangeInterauralMaskingTypeToFilteredSwn:
                    testLogic.InterauralAttenuationLogic.ChangeMaskingType(MaskingHelperType.FilteredSwn);
                    return true;

                case CommandIds.ChangeInterauralMaskingTypeToPinkNoise:
                    testLogic.InterauralAttenuationLogic.ChangeMaskingType(MaskingHelperType.PinkNoise);
                    return true;

                case CommandIds.ChangeInterauralMaskingTypeToWeberBoneConduction:
                    testLogic.InterauralAttenuationLogic.ChangeMaskingType(MaskingHelperType.BoneConduction);
                    return true;

                // Alternates BoneConduction and FilteredSwn; from PinkNoise or any other type it
                // goes to BoneConduction.
                case CommandIds.ToggleInterauralMaskingTypeForChannel1:
                    testLogic.InterauralAttenuationLogic.ChangeMaskingType(testLogic.InterauralAttenuationLogic.GetSelectedType == MaskingHelperType.BoneConduction ? MaskingHelperType.FilteredSwn : MaskingHelperType.BoneConduction);
                    return true;

                // Alternates PinkNoise and FilteredSwn; from BoneConduction or any other type it
                // goes to PinkNoise.
                case CommandIds.ToggleInterauralMaskingTypeForChannel2:
                    testLogic.InterauralAttenuationLogic.ChangeMaskingType(testLogic.InterauralAttenuationLogic.GetSelectedType == MaskingHelperType.PinkNoise
                        ? MaskingHelperType.FilteredSwn : MaskingHelperType.PinkNoise);
                    return true;

                // Without talk-back logic the id still returns true but changes nothing.
                case CommandIds.TalkBackLogicStartStop:
                    if (testLogic.TalkBackLogic != null)
                        testLogic.TalkBackLogic.Enabled = !testLogic.TalkBackLogic.Enabled;
                    return true;

                // Reached only when talk-forward is absent or off, because the early block handles
                // this id while it is on. Here it turns talk-forward on, or, if it is absent,
                // changes nothing and returns true.
                case CommandIds.TalkForwardLogicStartStop:
                    if (testLogic.TalkForwardLogic != null)
                        testLogic.TalkForwardLogic.Enabled = !testLogic.TalkForwardLogic.Enabled;
                    return true;

                // Cycles RegularStep to SmallStep to BigStep and back; an unlisted current step
                // falls back to RegularStep. For example, from BigStep the next press sets
                // RegularStep.
                case CommandIds.IntensityStepSwitch:
                    IntensitySteps commandIds = IntensitySteps.RegularStep;
                    switch (testLogic.IntensityStep)
                    {
                        case IntensitySteps.RegularStep: commandIds = IntensitySteps.SmallStep; break;
                        case IntensitySteps.SmallStep: commandIds = IntensitySteps.BigStep; break;
                        case IntensitySteps.BigStep: commandIds = IntensitySteps.RegularStep; break;
                    }

                    testLogic.IntensityStep = commandIds;
                    return true;
                // Ids not listed here return false. This includes the cycling ids that the Command
                // overload handles itself, such as OutputSwitchChanel1 or PulsePresentationType,
                // when they are passed to this overload directly.
                default:
                    return false;
            }

            return false;
        }
        #endregion
    }
}
