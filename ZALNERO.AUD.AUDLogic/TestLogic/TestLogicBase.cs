using System;
using System.Collections.Generic;
using System.Linq;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic.CommonLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.HardwareControl.Audiometer;
using ZenveNo.HardwareControl.Hardware;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The state of the unit's two audiometer channels during a test: what each channel plays,
    /// where, how loud and whether its tone switch is down. Every change is raised as an event
    /// and a sounding channel is sent to the unit.
    /// </summary>
    public class TestLogicBase
    {
        /// <summary>
        /// Every level set through the channel setters is kept within MinimumIntensity and the
        /// maximum for the current range.
        /// </summary>
        public const int MinimumIntensity = -10;
        public const int MaximumIntensity = 120;
        public const int MaximumIntensityExtendedRange = 130;

        /// <summary>
        /// These arrays are shared by all instances and returned as they are to every caller.
        /// </summary>
        private static readonly OutputChannel[] outputs =
        {
            OutputChannel.Left, OutputChannel.Right, OutputChannel.BoneLeft, OutputChannel.BoneRight,
            OutputChannel.InsertLeft, OutputChannel.InsertRight, OutputChannel.LoudSpeakerLeft, OutputChannel.LoudSpeakerRight
        };

        private static readonly InputChannel[] signals =
        {
            InputChannel.Tone, InputChannel.Warble, InputChannel.NarrowBandNoise, InputChannel.WhiteNoise, InputChannel.SpeechNoise,
            InputChannel.Microphone, InputChannel.WavFile
        };

        private readonly MainLogic mainLogic;
        private InputChannel inputChannel1 = InputChannel.Tone;
        private InputChannel inputChannel2 = InputChannel.NarrowBandNoise;
        private OutputChannel outputChannel1 = OutputChannel.Left;
        private OutputChannel outputChannel2 = OutputChannel.Right;
        private int intensityChannel1;
        private int intensityChannel2;
        /// <summary>
        /// Channel 1 starts as Cw and channel 2 as None.
        /// </summary>
        private PresentationState presentationStateChannel1 = PresentationState.Cw;
        private PresentationState presentationStateChannel2 = PresentationState.None;
        private PulseType pulseType = PulseType.Continuous;
        private IntensitySteps intensityStep = IntensitySteps.RegularStep;
        private bool extendedRange;
        private bool toneSwitchChannel1;
        private bool toneSwitchChannel2;
        private bool virtualChannel1InFull2Channel;
        private bool virtualChannel2InFull2Channel;
        /// <summary>
        /// Both channels start at 1000 Hz.
        /// </summary>
        private double frequency = 1000;
        private PatientResponse patientResponse;

        public TestLogicBase(MainLogic mainLogic, TestType testType)
        {
            this.mainLogic = mainLogic;
            TestType = testType;
            MonitorLogic = new MonitorLogic();
            TalkBackLogic = new TalkBackLogic();
            TalkForwardLogic = new TalkForwardLogic();
            InterauralAttenuationLogic = new InterauralAttenuationLogic();
            // Extended range is offered but starts off.
            ExtendedRangeAvailebel = true;
        }

        public TestType TestType { get; private set; }

        /// <summary>
        /// Stored results may be edited on the screen.
        /// </summary>
        public bool EditMode { get; set; }

        /// <summary>
        /// Raised with the commands the test's screen acts on (arrows, undo, marks).
        /// </summary>
        public event Action<CommandIds> GUICommand;

        /// <summary>
        /// Nothing happens when no one has subscribed.
        /// </summary>
        public void GUICommandEvents(CommandIds commandId)
        {
            if (GUICommand != null)
                GUICommand(commandId);
        }

        protected MainLogic MainLogic
        {
            get { return mainLogic; }
        }

        public MonitorLogic MonitorLogic { get; private set; }

        public TalkBackLogic TalkBackLogic { get; private set; }

        public TalkForwardLogic TalkForwardLogic { get; private set; }

        public InterauralAttenuationLogic InterauralAttenuationLogic { get; private set; }

        #region Channels
        public InputChannel InputChannel1
        {
            get { return inputChannel1; }
            set { Set(ref inputChannel1, value, InputChannel1Changed); }
        }

        public InputChannel InputChannel2
        {
            get { return inputChannel2; }
            set { Set(ref inputChannel2, value, InputChannel2Changed); }
        }

        public OutputChannel OutputChannel1
        {
            get { return outputChannel1; }
            set
            {
                // OnOutputChanged runs only when channel 1's output actually changes. Channel 2
                // has no such call.
                if (Set(ref outputChannel1, value, OutputChannel1Changed))
                    OnOutputChanged();
            }
        }

        public OutputChannel OutputChannel2
        {
            get { return outputChannel2; }
            set { Set(ref outputChannel2, value, OutputChannel2Changed); }
        }

        public int IntensityChannel1
        {
            get { return intensityChannel1; }
            set
            {
                // The value is clamped before it is compared. With extended range off, setting 125
                // stores 120, and setting 125 again raises and sends nothing.
                if (Set(ref intensityChannel1, Limit(value), IntensityChannel1Changed))
                    SendChannel(0);
            }
        }

        public int IntensityChannel2
        {
            get { return intensityChannel2; }
            set
            {
                if (Set(ref intensityChannel2, Limit(value), IntensityChannel2Changed))
                    SendChannel(1);
            }
        }

        public PresentationState PresentationStateChannel1
        {
            get { return presentationStateChannel1; }
            set { Set(ref presentationStateChannel1, value, PresentationStateChannel1Change); }
        }

        public PresentationState PresentationStateChannel2
        {
            get { return presentationStateChannel2; }
            set { Set(ref presentationStateChannel2, value, PresentationStateChannel2Change); }
        }

        public PulseType PulseType
        {
            get { return pulseType; }
            set { Set(ref pulseType, value, PulseTypeChanged); }
        }

        public IntensitySteps IntensityStep
        {
            get { return intensityStep; }
            set { Set(ref intensityStep, value, IntensityStepChanged); }
        }

        /// <summary>
        /// The frequency both channels play, in Hz.
        /// </summary>
        public double Frequency
        {
            get { return frequency; }
            set
            {
                // An unchanged frequency raises and sends nothing. The event gets whole hertz:
                // 1500.5 is raised as 1500.
                if (frequency == value)
                    return;
                frequency = value;
                if (FrequencyChanged != null)
                    FrequencyChanged((int)value);
                // Both channels play this frequency, so both are sent again.
                SendChannel(0);
                SendChannel(1);
            }
        }

        public bool ExtendedRange
        {
            get { return extendedRange; }
            set
            {
                if (Set(ref extendedRange, value, ExtendedRangeChanged))
                {
                    // Setting the levels again clamps them to the new range. Turning the range off
                    // at 125 drops to 120, raises the change and sends it. Turning it on changes
                    // nothing.
                    IntensityChannel1 = intensityChannel1;
                    IntensityChannel2 = intensityChannel2;
                }
            }
        }

        /// <summary>
        /// Both channel flags follow the single ExtendedRange. ExtendedRangeChanged reports the
        /// change.
        /// </summary>
        public bool ExtendedRangeChannel1
        {
            get { return extendedRange; }
        }

        public bool ExtendedRangeChannel2
        {
            get { return extendedRange; }
        }

        public bool ExtendedRangeAvailebel { get; protected set; }

        /// <summary>
        /// Channel 1's tone switch: true while channel 1 sounds.
        /// </summary>
        public bool ToneSwitchChannel1
        {
            get { return toneSwitchChannel1; }
            set
            {
                // Closing the switch sends frequency, level and switch. Opening it only opens the
                // switch.
                if (Set(ref toneSwitchChannel1, value, SoundChangedChannel1))
                    SendChannel(0);
            }
        }

        public bool ToneSwitchChannel2
        {
            get { return toneSwitchChannel2; }
            set
            {
                if (Set(ref toneSwitchChannel2, value, SoundChangedChannel2))
                    SendChannel(1);
            }
        }

        /// <summary>
        /// The same as the tone switch.
        /// </summary>
        public bool IsSoundChannel1On
        {
            get { return toneSwitchChannel1; }
        }

        public bool IsSoundChannel2On
        {
            get { return toneSwitchChannel2; }
        }

        public bool VirtualChannel1InFull2Channel
        {
            get { return virtualChannel1InFull2Channel; }
        }

        public bool VirtualChannel2InFull2Channel
        {
            get { return virtualChannel2InFull2Channel; }
        }

        public PatientResponse PatientResponse
        {
            get { return patientResponse; }
            set { Set(ref patientResponse, value, PatientResponseChanged); }
        }

        public void ChangeVirtualChannel1ToFull2Channel(bool enabled)
        {
            // The event is raised only on an actual change.
            Set(ref virtualChannel1InFull2Channel, enabled, Channel1RunningFull2Channel);
        }

        public void ChangeVirtualChannel2ToFull2Channel(bool enabled)
        {
            Set(ref virtualChannel2InFull2Channel, enabled, Channel2RunningFull2Channel);
        }

        /// <summary>
        /// The channel is not looked at here. A derived test can return a narrower list.
        /// </summary>
        public virtual IEnumerable<OutputChannel> AvailebelOutputs(Channel channel = Channel.Channel1)
        {
            return outputs;
        }

        public virtual IEnumerable<InputChannel> AvailebelSignals(Channel channel)
        {
            return signals;
        }

        public void IncreaseIntensityChannel1()
        {
            // The step's value is added and then clamped: at 118, with a step whose value is 5,
            // the level becomes 120.
            IntensityChannel1 = intensityChannel1 + (int)intensityStep;
        }

        public void DecreaseIntensityChannel1()
        {
            IntensityChannel1 = intensityChannel1 - (int)intensityStep;
        }

        public void IncreaseIntensityChannel2()
        {
            IntensityChannel2 = intensityChannel2 + (int)intensityStep;
        }

        public void DecreaseIntensityChannel2()
        {
            IntensityChannel2 = intensityChannel2 - (int)intensityStep;
        }
        #endregion

        #region Events
        public event Action<InputChannel> InputChannel1Changed;
        public event Action<InputChannel> InputChannel2Changed;
        public event Action<OutputChannel> OutputChannel1Changed;
        public event Action<OutputChannel> OutputChannel2Changed;
        public event Action<int> IntensityChannel1Changed;
        public event Action<int> IntensityChannel2Changed;
        public event Action<PresentationState> PresentationStateChannel1Change;
        public event Action<PresentationState> PresentationStateChannel2Change;
        public event Action<PulseType> PulseTypeChanged;
        public event Action<IntensitySteps> IntensityStepChanged;
        public event Action<int> FrequencyChanged;
        public event Action<bool> ExtendedRangeChanged;
        public event Action<bool> ExtendedRangeChannel1Changed;
        public event Action<bool> ExtendedRangeChannel2Changed;
        public event Action<bool> ExtendedRangeAvailebelChanged;
        public event Action<bool> SoundChangedChannel1;
        public event Action<bool> SoundChangedChannel2;
        public event Action<bool> Channel1RunningFull2Channel;
        public event Action<bool> Channel2RunningFull2Channel;
        public event Action<PatientResponse> PatientResponseChanged;
        #endregion

        /// <summary>
        /// Called after channel 1's output changed.
        /// </summary>
        protected virtual void OnOutputChanged()
        {
        }

        private int Limit(int value)
        {
            // The range in force at the call decides the maximum: 130 extended, 120 otherwise.
            int maximum = extendedRange ? MaximumIntensityExtendedRange : MaximumIntensity;
            return Math.Max(MinimumIntensity, Math.Min(maximum, value));
        }

        /// <summary>
        /// Sends a channel's signal, level and tone switch to the unit when one is connected.
        /// </summary>
        private void SendChannel(int index)
        {
            IGeneralHardware hardware = mainLogic.InternalHardware;
            // Without a connected unit the state is only kept. Nothing is sent again on connect
            // until the next change.
            if (hardware == null || !hardware.Connected)
                return;
            IOutputControl outputControl = hardware.GetInterface<IOutputControl>();
            IAudiometerControl audiometer = hardware.GetInterface<IAudiometerControl>();
            // A channel the unit does not have is skipped, so a one-channel unit never receives
            // channel 2.
            if (outputControl == null || audiometer == null || index >= outputControl.NumberOfOutputChannels || index >= audiometer.NumberOfAudiometerChannels)
                return;
            IOutput output = outputControl[index];
            bool on = index == 0 ? toneSwitchChannel1 : toneSwitchChannel2;
            // Frequency and level go out only while the switch is closed. A level changed while it
            // is open reaches the unit when it closes, and they are written before the switch so
            // the tone starts at the new settings.
            if (on)
            {
                // Whole hertz reach the unit.
                output.Signal.Frequency = (int)frequency;
                output.AttenuatorLevel = index == 0 ? intensityChannel1 : intensityChannel2;
            }
            audiometer[index].ToneSwitch.ToneSwitch = on;
        }

        private static bool Set<T>(ref T field, T value, Action<T> changed)
        {
            // Returns false for an equal value, so callers neither raise nor send. True means the
            // field changed and the event was raised.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            if (changed != null)
                changed(value);
            return true;
        }
    }
}
