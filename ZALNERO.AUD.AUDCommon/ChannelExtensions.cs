using System;
using System.Collections.Generic;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// What an output, input, presentation state or step means for the command ids, the ear and
    /// the conduction. The command ids are the ones the command controls set these values with.
    /// </summary>
    public static class ChannelExtensions
    {
        /// <summary>
        /// Command ids for channel 1. An output missing from this map, such as ExternalLoudSpeaker
        /// or MixChannel1Channel2, gives Unknown on channel 1.
        /// </summary>
        private static readonly Dictionary<OutputChannel, CommandIds> outputsChannel1 = new Dictionary<OutputChannel, CommandIds>
        {
            { OutputChannel.Left, CommandIds.OutputLeftChanel1 },
            { OutputChannel.Right, CommandIds.OutputRightChanel1 },
            { OutputChannel.LoudSpeakerLeft, CommandIds.OutputLeftChanel1LoudSpeaker },
            { OutputChannel.LoudSpeakerRight, CommandIds.OutputRightChanel1LoudSpeaker },
            { OutputChannel.BoneLeft, CommandIds.OutputBoneLeftChanel1 },
            { OutputChannel.BoneRight, CommandIds.OutputBoneRightChanel1 },
            { OutputChannel.LoudSpeakerSpeech, CommandIds.OutputSpeechChanel1 },
            { OutputChannel.LoudSpeakerSpeech_2, CommandIds.OutputSpeech2Chanel1 },
            { OutputChannel.InsertLeft, CommandIds.OutputInsertLeftChanel1 },
            { OutputChannel.InsertRight, CommandIds.OutputInsertRightChanel1 },
            { OutputChannel.LeftExternalSpeaker, CommandIds.OutputLeftExternalChanel1 },
            { OutputChannel.RightExternalSpeaker, CommandIds.OutputRightExternalChanel1 },
            { OutputChannel.HighFrequency, CommandIds.OutputLeftHighFrequencyChanel1 },
            { OutputChannel.PulsedPressureStimulation, CommandIds.OutputPulsedPressureStimulation }
        };

        /// <summary>
        /// Command ids for channel 2. The plain Left and Right outputs, HighFrequency, and the left
        /// and right external speakers have no entry here, so they give Unknown on channel 2. The
        /// loudspeaker outputs map to the plain OutputLeftChanel2 and OutputRightChanel2 ids.
        /// </summary>
        private static readonly Dictionary<OutputChannel, CommandIds> outputsChannel2 = new Dictionary<OutputChannel, CommandIds>
        {
            { OutputChannel.LoudSpeakerLeft, CommandIds.OutputLeftChanel2 },
            { OutputChannel.LoudSpeakerRight, CommandIds.OutputRightChanel2 },
            { OutputChannel.BoneLeft, CommandIds.OutputBoneLeftChanel2 },
            { OutputChannel.BoneRight, CommandIds.OutputBoneRightChanel2 },
            { OutputChannel.ExternalLoudSpeaker, CommandIds.OutputExternalSpeakerChanel2 },
            { OutputChannel.MixChannel1Channel2, CommandIds.OutputMixedChanel2 },
            { OutputChannel.InsertLeft, CommandIds.OutputInsertLeftChanel2 },
            { OutputChannel.InsertRight, CommandIds.OutputInsertRightChanel2 },
            { OutputChannel.LoudSpeakerSpeech, CommandIds.OutputSpeechChanel2 },
            { OutputChannel.LoudSpeakerSpeech_2, CommandIds.OutputSpeech2Chanel2 },
            { OutputChannel.PulsedPressureStimulation, CommandIds.OutputPulsedPressureStimulationSp }
        };

        /// <summary>
        /// Both input maps hold the same fifteen inputs. Wave1 to Wave5 are in neither, so they
        /// give Unknown on either channel even though IsWave counts them.
        /// </summary>
        private static readonly Dictionary<InputChannel, CommandIds> inputsChannel1 = new Dictionary<InputChannel, CommandIds>
        {
            { InputChannel.TipImage, CommandIds.TipImageInput },
            { InputChannel.TipInsertBeep, CommandIds.InsertBeepInput },
            { InputChannel.PickUp, CommandIds.TipPickupInput },
            { InputChannel.Microphone, CommandIds.MicrophoneInput },
            { InputChannel.Audio, CommandIds.AudioInput },
            { InputChannel.PatientResponse, CommandIds.PatientInput },
            { InputChannel.VirtualChannel1, CommandIds.VirtualBoneInput },
            { InputChannel.VirtualChannel2, CommandIds.VirtualSpInput },
            { InputChannel.NarrowBandNoise, CommandIds.NarrowBandNoiseInput },
            { InputChannel.WhiteNoise, CommandIds.WhiteNoiseInput },
            { InputChannel.SpeechNoise, CommandIds.SpeechNoiseInput },
            { InputChannel.FreeField, CommandIds.ChildInput },
            { InputChannel.MonitorLeft, CommandIds.MonitorLeftInput },
            { InputChannel.MonitorRight, CommandIds.MonitorRightInput },
            { InputChannel.WavFile, CommandIds.WavFileInput }
        };

        private static readonly Dictionary<InputChannel, CommandIds> inputsChannel2 = new Dictionary<InputChannel, CommandIds>
        {
            { InputChannel.TipImage, CommandIds.TipImageChannel2 },
            { InputChannel.TipInsertBeep, CommandIds.InsertBeepInputChannel2 },
            { InputChannel.PickUp, CommandIds.TipPickupInputChannel2 },
            { InputChannel.Microphone, CommandIds.MicrophoneInputChannel2 },
            { InputChannel.Audio, CommandIds.AudioInputChannel2 },
            { InputChannel.PatientResponse, CommandIds.PatientInputChannel2 },
            { InputChannel.VirtualChannel1, CommandIds.VirtualBoneInputChannel2 },
            { InputChannel.VirtualChannel2, CommandIds.VirtualSpInputChannel2 },
            { InputChannel.NarrowBandNoise, CommandIds.NarrowBandNoiseInputChannel2 },
            { InputChannel.WhiteNoise, CommandIds.WhiteNoiseInputChannel2 },
            { InputChannel.SpeechNoise, CommandIds.SpeechNoiseInputChannel2 },
            { InputChannel.FreeField, CommandIds.ChildInputChannel2 },
            { InputChannel.MonitorLeft, CommandIds.MonitorLeftInputChannel2 },
            { InputChannel.MonitorRight, CommandIds.MonitorRightInputChannel2 },
            { InputChannel.WavFile, CommandIds.WavFileInputChannel2 }
        };

        /// <summary>
        /// Channel 1 knows only Rf and Cw. Pw and Wav give Unknown here and resolve only on channel
        /// 2.
        /// </summary>
        private static readonly Dictionary<PresentationState, CommandIds> presentationChannel1 = new Dictionary<PresentationState, CommandIds>
        {
            { PresentationState.Rf, CommandIds.PresentationStateRfChannel1 },
            { PresentationState.Cw, CommandIds.PresentationStateCwSignalChannel1 }
        };

        private static readonly Dictionary<PresentationState, CommandIds> presentationChannel2 = new Dictionary<PresentationState, CommandIds>
        {
            { PresentationState.Rf, CommandIds.PresentationStateRfChannel2 },
            { PresentationState.Cw, CommandIds.PresentationStateCwSignalChannel2 },
            { PresentationState.Pw, CommandIds.PresentationStatePsSignalChannel2 },
            { PresentationState.Wav, CommandIds.PresentationStateWavChannel2 }
        };

        /// <summary>
        /// Any channel value other than Channel2 selects the channel-1 map.
        /// </summary>
        public static CommandIds GetAsCommandId(this OutputChannel outputChannel, Channel channel)
        {
            return Lookup(channel == Channel.Channel2 ? outputsChannel2 : outputsChannel1, outputChannel);
        }

        public static CommandIds GetAsCommandId(this InputChannel inputChannel, Channel channel)
        {
            return Lookup(channel == Channel.Channel2 ? inputsChannel2 : inputsChannel1, inputChannel);
        }

        public static CommandIds GetAsCommandId(this PresentationState presentationState, Channel channel)
        {
            return Lookup(channel == Channel.Channel2 ? presentationChannel2 : presentationChannel1, presentationState);
        }

        /// <summary>
        /// A step not listed gives Unknown rather than throwing.
        /// </summary>
        public static CommandIds GetAsCommandId(this IntensitySteps intensityStep)
        {
            switch (intensityStep)
            {
                case IntensitySteps.RegularStep:
                    return CommandIds.RegularIntensityStep;
                case IntensitySteps.SmallStep:
                    return CommandIds.SmallIntensityStep;
                case IntensitySteps.BigStep:
                    return CommandIds.BigIntensityStep;
                default:
                    return CommandIds.Unknown;
            }
        }

        /// <summary>
        /// The ear an output plays to: the side in its name, both ears for the sound-field
        /// speakers, unknown for the rest.
        /// </summary>
        public static EarSide GetEarSide(this OutputChannel outputChannel)
        {
            // The side is read from the member's name, so renaming a member can move it to the
            // other ear. Left is tested first, so a name containing both words counts as Left.
            string name = outputChannel.ToString();
            // These members contain neither Left nor Right in their names, so they are matched by
            // value.
            if (name.Contains("Left") || outputChannel == OutputChannel.HPM2L || outputChannel == OutputChannel.MPM2SL)
                return EarSide.Left;
            if (name.Contains("Right") || outputChannel == OutputChannel.HPM2AR || outputChannel == OutputChannel.MPM2SR)
                return EarSide.Right;
            // Reached only for names without a side. For example, LoudSpeakerLeft is Left, while
            // LoudSpeakerSpeech and SoundField are Both. Bone and insert outputs without a side,
            // such as BC or Insert1, end as Unknown.
            if (GetConductionType(outputChannel) == ConductionTypes.FreeField)
                return EarSide.Both;
            return EarSide.Unknown;
        }

        /// <summary>
        /// The same transducer on the other ear; an output without a side is its own opposite.
        /// </summary>
        public static OutputChannel GetOppesiteOutputChannel(this OutputChannel outputChannel)
        {
            string name = outputChannel.ToString();
            // InsertLeft becomes InsertRight, and LeftExternalSpeaker becomes
            // RightExternalSpeaker. Replace swaps every occurrence of the word.
            string opposite = name.Contains("Left") ? name.Replace("Left", "Right") : name.Replace("Right", "Left");
            OutputChannel result;
            // A name without a side comes back unchanged and skips the parse. A swapped name that
            // is not a member of the enum also falls back to the input. HPM2L and the other
            // members that GetEarSide matches by value are never swapped here.
            if (opposite != name && Enum.TryParse(opposite, out result))
                return result;
            return outputChannel;
        }

        /// <summary>
        /// The input plays recorded material.
        /// </summary>
        public static bool IsWave(this InputChannel inputChannel)
        {
            switch (inputChannel)
            {
                case InputChannel.WavFile:
                case InputChannel.Wave1:
                case InputChannel.Wave2:
                case InputChannel.Wave3:
                case InputChannel.Wave4:
                case InputChannel.Wave5:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsBone(this OutputChannel outputChannel)
        {
            switch (outputChannel)
            {
                case OutputChannel.BoneLeft:
                case OutputChannel.BoneRight:
                case OutputChannel.BoneReceiver:
                case OutputChannel.BC:
                case OutputChannel.B71:
                case OutputChannel.BC352:
                case OutputChannel.Forehead:
                case OutputChannel.Ad29BoneConductor:
                    return true;
                default:
                    return false;
            }
        }

        public static ConductionTypes GetConductionType(this OutputChannel outputChannel)
        {
            // Bone is tested first, so a bone output never reaches the switch below.
            if (outputChannel.IsBone())
                return ConductionTypes.BoneConduction;
            switch (outputChannel)
            {
                case OutputChannel.InsertLeft:
                case OutputChannel.InsertRight:
                case OutputChannel.Insert1:
                case OutputChannel.Insert2:
                case OutputChannel.InsertPhone:
                case OutputChannel.LeftInsetPhone:
                case OutputChannel.EightElevenEarInsert:
                case OutputChannel.HelvarInsert:
                    return ConductionTypes.Insert;
                case OutputChannel.LoudSpeaker:
                case OutputChannel.LoudSpeakerLeft:
                case OutputChannel.LoudSpeakerRight:
                case OutputChannel.LoudSpeakerSpeech:
                case OutputChannel.LoudSpeakerSpeech_2:
                case OutputChannel.ExternalLoudSpeaker:
                case OutputChannel.LeftExternalSpeaker:
                case OutputChannel.RightExternalSpeaker:
                case OutputChannel.FreeField:
                case OutputChannel.SoundField:
                case OutputChannel.Speaker:
                    return ConductionTypes.FreeField;
                // Every output not listed, including members added to the enum later, counts as
                // air conduction.
                default:
                    return ConductionTypes.AirConduction;
            }
        }

        /// <summary>
        /// A missing key gives Unknown instead of the KeyNotFoundException the indexer would throw,
        /// so callers have to check for Unknown.
        /// </summary>
        private static CommandIds Lookup<T>(Dictionary<T, CommandIds> map, T value)
        {
            CommandIds commandId;
            return map.TryGetValue(value, out commandId) ? commandId : CommandIds.Unknown;
        }
    }
}
