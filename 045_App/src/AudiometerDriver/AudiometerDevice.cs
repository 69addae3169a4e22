/*
 * Drives an audiometer through the inherited connection: it exposes the channels, one monitor, the
 * talkback control and the analog inputs, and sends hardware commands and receives hardware
 * events. Connect first sends a fixed sequence of reset commands to mask 0x1f. It then registers
 * handlers for pulse, talkback and patient-response events and connects every channel, input, the
 * monitor and talkback. Each handler compares the incoming state with the last stored state,
 * raises notifications only for what changed, and then stores the new state. Disconnect
 * unregisters the same three handlers and can optionally repeat the pulse reset.
 */
using System;
using System.IO;
using System.Collections.Generic;

using ZenveNo.StandardCommunication;
using ZenveNo.GeneralHardware.Audiometer;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.HardwareControl.Audiometer;

using AudiometerChannels;
using AudiometerControl;
using Communication;
using CalrodorHardwareControl;
using MonitorControls;
using PulseControls;
using TalkBackControls;
using VuMeterControl;

namespace AudiometerDriver
{
	using IAudiometerChannel = ZenveNo.HardwareControl.Audiometer.IAudiometerChannel;
	using IAudiometerInput = ZenveNo.HardwareControl.Audiometer.IAudiometerInput;

	internal partial class AudiometerDevice
		: HardwareConnection
		, ZenveNo.HardwareControl.Audiometer.IAudiometerControl
	{
		/// <summary>
		/// Passed to every VuMeterDriver that NewVuMeter creates.
		/// </summary>
		private readonly CalrodorDevice calrodorDevice;
		/// <summary>
		/// The array order sets the bit positions in every mask: channels[n] maps to bit 1 &lt;&lt;
		/// n, both in outgoing tone-switch masks and in incoming pulse and talkback states.
		/// </summary>
		private readonly IAudiometerChannel[] channels;
		private readonly MonitorControl2 monitor1;
		private readonly TalkBackControl talkBack;

		/// <summary>
		/// Last pulse bit mask received; the next event is XORed against it to find which channels
		/// changed.
		/// </summary>
		private int pulseState;
		/// <summary>
		/// Last talkback bit mask received, used the same way as pulseState.
		/// </summary>
		private int talkBackState;

		/// <summary>
		/// Handed out as-is by AnalogInputs, so callers share this array with the device and with
		/// Connect's input loop.
		/// </summary>
		private readonly IAudiometerInput[] analogInputs;
		/// <summary>
		/// Index 0 holds the last primary response and index 1 the secondary; Connect clears both,
		/// and the response handler compares against them.
		/// </summary>
		private readonly bool[] patientResponseState;

		#region IAudiometer Implementation

		#region IAudiometerControl Implementation

		#region IAudiometerControl Members

		/// <summary>
		/// The number of reportable channels.
		/// </summary>
		public int NumberOfAudiometerChannels
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return channels.Length; }
		}

		/// <summary>
		/// Get a specific channel
		/// </summary>
		/// <param name="index">the element's index starting from 0</param>
		/// <returns>The selected audiometer channel</returns>
		public ZenveNo.HardwareControl.Audiometer.IAudiometerChannel this[int index]
		{
			// The index is not checked here; a value outside 0 to NumberOfAudiometerChannels - 1
			// throws IndexOutOfRangeException from the array.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return channels[index]; }
		}

		/// <summary>
		/// The first Monitor Control
		/// </summary>
		public IMonitorControl Monitor1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return monitor1; }
		}

		/// <summary>
		/// The second Monitor Control
		/// </summary>
		public IMonitorControl Monitor2
		{
			// There is no second monitor, so callers must handle null here.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return null; }
		}

		/// <summary>
		/// The Monitor Output
		/// </summary>
		public IMonitorOutput MonitorOutput
		{
			// This getter and AssistantMonitorOutput both return null, so neither output is
			// available.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return null; }
		}

		/// <summary>
		/// The Assistant Monitor Output
		/// </summary>
		public IMonitorOutput AssistantMonitorOutput
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return null; }
		}

		/// <summary>
		/// The Talk Back Control
		/// </summary>
		public ITalkBackControl TalkBack
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return talkBack; }
		}

		/// <summary>
		/// Generate a new VuMeter
		/// </summary>
		/// <returns>
		/// A newly created VuMeter object
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IVuMeter NewVuMeter()
		{ return new VuMeterDriver(calrodorDevice); }

		/// <summary>
		/// Set the ToneSwitch synchronously
		/// </summary>
		/// <param name="toneSwitch">The ToneSwitch state</param>
		/// <param name="indexes">Channel indices</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSynchronousToneSwitch(bool toneSwitch, params int[] indexes)
		{
			// Each listed index sets one bit, e.g. indexes 0 and 2 give 1 | 4 = 5; a duplicate
			// index just sets the same bit again.
			int mask = 0;
			AudiometerToneSwitch audiometerToneSwitch;
			foreach (int index in indexes)
			{
				// A channel whose switch is an AudiometerToneSwitch is updated through
				// ApplyToneSwitch; any other switch type goes through the ToneSwitch property
				// setter. An index outside the channel array throws here, after earlier indexes
				// have already been updated locally and before any command is sent.
				audiometerToneSwitch = channels[index].ToneSwitch as AudiometerToneSwitch;
				if (audiometerToneSwitch != null)
				{
					audiometerToneSwitch.ApplyToneSwitch(toneSwitch);
				}
				else
				{
					channels[index].ToneSwitch.ToneSwitch = toneSwitch;
				}
				mask |= 1 << index;
			}
			// One command with the combined mask switches all listed channels together; with no
			// indexes the command still goes out with mask 0.
			connection.SendValues(CommandCode.CommandCode.SetToneSwitch, mask, toneSwitch ? SwitchState.On : SwitchState.Off);
		}

		public IAudiometerInput[] AnalogInputs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return analogInputs; }
		}

		#endregion

		/// <summary>
		/// The Supported Outputs 
		/// </summary>
		public IEnumerable<OutputTransducer> SupportedOutputs
		{
			// Each enumeration re-runs this iterator and yields the same 11 outputs in the same
			// order.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				yield return OutputTransducer.Loudspeaker_1;
				yield return OutputTransducer.Loudspeaker_2;
				yield return OutputTransducer.Loudspeaker_3;
				yield return OutputTransducer.Loudspeaker_4;
				yield return OutputTransducer.Loudspeaker_5;
				yield return OutputTransducer.Loudspeaker_6;
				yield return OutputTransducer.Loudspeaker_7;
				yield return OutputTransducer.Loudspeaker_8;
				yield return OutputTransducer.Loudspeaker_9;
				yield return OutputTransducer.Loudspeaker_10;
				yield return OutputTransducer.Noise;
			}
		}

		/// <summary>
		/// OnPatientResponse Event
		/// </summary>
		public event PatientResponseDelegate OnPatientResponse;

		/// <summary>
		/// Transducer's Supported Types
		/// </summary>
		public IEnumerable<TransducerType> SupportedTypes
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Yields a fixed list of 17 transducer types, the same on every enumeration.
				yield return TransducerType.Insert;
				yield return TransducerType.Air;
				yield return TransducerType.ActiveLoudspeaker;
				yield return TransducerType.BoneConduction;
				yield return TransducerType.Conventional;
				yield return TransducerType.LoudspeakerFrontLeft;
				yield return TransducerType.LoudspeakerFrontRight;
				yield return TransducerType.LoudspeakerSideLeft;
				yield return TransducerType.LoudspeakerSideRight;
				yield return TransducerType.AirR;
				yield return TransducerType.AirL;
				yield return TransducerType.FreefieldOneSpeaker;
				yield return TransducerType.FreefieldTwoSpeaker;
				yield return TransducerType.FreefieldMultiSpeaker;
				yield return TransducerType.ActiveShoeOverEar;
				yield return TransducerType.ActiveShoeLift;
				yield return TransducerType.HowlerShoe;
			}
		}

		/// <summary>
		/// InputDampningChanged Event
		/// </summary>
		public event ZenveNo.HardwareControl.Audiometer.InputDampningChangedDelegate InputDampningChanged;

		/// <summary>
		/// Check if filters are supported
		/// </summary>
		/// <param name="transducer">The transducer type</param>
		/// <param name="signalType">The SignalType</param>
		/// <param name="filterType">The Filter Type</param>
		/// <returns>Availability of the specified filter</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetSupportsFilter(TransducerType transducer, SignalType signalType, FilterType filterType)
		{
			// No filter is reported as available for every transducer and signal combination.
			if (filterType == FilterType.None)
				return true;

			// Only the five transducers listed below can report a filter; any other, e.g. Insert
			// with HighPass, falls through to false.
			switch (transducer)
			{
				case TransducerType.Air:
				case TransducerType.BoneConduction:
				case TransducerType.Conventional:
				case TransducerType.ActiveLoudspeaker:
				case TransducerType.ActiveShoeOverEar:
					switch (signalType)
					{
						case SignalType.ModulatedSingleBand:
						case SignalType.SinusoidalModulationOfBroadBand:
						case SignalType.BroadBandNoise:
							// These three signals accept only a high-pass filter, e.g.
							// BroadBandNoise with a low-pass filter returns false.
							return filterType == FilterType.HighPass;
						case SignalType.MultiToneWarble:
						case SignalType.PulsedWarble:
						case SignalType.Warble:
						case SignalType.Sine:
						case SignalType.AmbientNoise:
						case SignalType.PureTone:
						case SignalType.MultiToneSweptUp:
						case SignalType.UsersDefinedMultiBand:
							// The other listed signals accept any filter type.
							return true;
					}
					// Signal types not listed above leave the switch and return false.
					break;
			}

			return false;
		}

		/// <summary>
		/// Query the Number of supported transducer's speaker channels
		/// </summary>
		/// <param name="type">The transducer's type</param>
		/// <returns>
		/// The number of supported channels if the transducer it's either free field
		/// or 0 if not free field.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int CountSupportedFreeField(TransducerType type)
		{
			switch (type)
			{
				case TransducerType.FreefieldOneSpeaker:
					return 1;
				case TransducerType.FreefieldTwoSpeaker:
				case TransducerType.FreefieldMultiSpeaker:
					// A multi-speaker setup reports 2, the same count as the two-speaker type.
					return 2;
				default:
					// Every other type, including the individual loudspeaker types, counts as 0.
					return 0;
			}
		}

		#endregion

		#region Control Connect/Disconnect Management

		/// <summary>
		/// The Connect Method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Connect()
		{
			// Clear the Pulse Mask.
			connection.SendValues(CommandCode.CommandCode.SetToneSwitch, (short)0x1f, SwitchState.Reset);

			// Disable the State Mask.
			connection.SendValues(CommandCode.CommandCode.SetStateMask, (short)0x1f, 0x23);

			// Clear the Pulse Enable Mask.
			connection.SendValues(CommandCode.CommandCode.SetPulseEnable, (short)0x1f, PulseEnable.Disabled, PulseMode.Off);

			// Set the Pulse Mask.
			connection.SendValues(CommandCode.CommandCode.SetToneSwitch, (short)0x1f, SwitchState.Off);

			// Force an initial queue of channel state.
			pulseState = 0;

			// The handler is registered only after the hardware pulse reset and after pulseState
			// has been zeroed, so the first event reports every set bit as a change.
			connection.RegisterEventReceiver(CommandCode.CommandCode.PulseStateChanged, new NewEventDelegate(OnPulseStateEvent));

			// Enabled and then Disabled are sent back to back to all five mask bits, which leaves
			// the monitor setting disabled.
			connection.SendValues(CommandCode.CommandCode.SetMonitorEnable, (short)0x1f, MonitorSettings.MonitorEnable.Enabled);
			connection.SendValues(CommandCode.CommandCode.SetMonitorEnable, (short)0x1f, MonitorSettings.MonitorEnable.Disabled);

			// Force an initial queue of talkback switch state.
			talkBackState = 0;

			connection.RegisterEventReceiver(CommandCode.CommandCode.TalkBackStateChanged, new NewEventDelegate(OnTalkBackStateEvent));

			// The response handler also sees states only after patientResponseState is cleared
			// below, so a first press is reported as a change.
			connection.RegisterEventReceiver(CommandCode.CommandCode.PatientResponseChanged, new NewEventDelegate(OnPatientResponseEvent));

			// Reset the patient response states.
			patientResponseState[0] = false;
			patientResponseState[1] = false;

			// Connect all channels and inputs.
			foreach (IAudiometerChannel channel in channels)
			{
				// Every channel must derive from HardwareConnection, or this cast throws
				// InvalidCastException; analog inputs have the same requirement.
				HardwareConnection channelConnection = (HardwareConnection)channel;

				channelConnection.Connect();
			}

			foreach (IAudiometerInput input in analogInputs)
			{
				HardwareConnection inputConnection = (HardwareConnection)input;

				inputConnection.Connect();
			}

			// The monitor and talkback are connected last, after every channel and input.
			monitor1.Connect();
			talkBack.Connect();
		}

		/// <summary>
		/// The Disconnect Method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Disconnect(bool clearPulseState)
		{
			// Removes exactly the three receivers that Connect registered; channels, inputs,
			// monitor and talkback are not disconnected here.
			connection.UnregisterEventReceiver(CommandCode.CommandCode.PulseStateChanged);
			connection.UnregisterEventReceiver(CommandCode.CommandCode.TalkBackStateChanged);
			connection.UnregisterEventReceiver(CommandCode.CommandCode.PatientResponseChanged);

			// Repeats Connect's pulse reset commands but not its state-mask command.
			if (clearPulseState)
			{
				// Clear the Pulse Mask.
				connection.SendValues(CommandCode.CommandCode.SetToneSwitch, (short)0x1f, SwitchState.Reset);

				// Clear the Pulse Enable Mask.
				connection.SendValues(CommandCode.CommandCode.SetPulseEnable, (short)0x1f, PulseEnable.Disabled, PulseMode.Off);

				// Set the Pulse Mask.
				connection.SendValues(CommandCode.CommandCode.SetToneSwitch, (short)0x1f, SwitchState.Off);
			}
		}

		#endregion

		#region Private Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPulseStateEvent(ushort code, Parameters parameters, Stream stream, int length)
		{
			// A 16-bit mask in which bit n is the pulse state of channels[n].
			int state = parameters.ReadInt16();
			// Example: a previous state of 0b0101 and a new state of 0b0110 give changed = 0b0011,
			// so channel 0 reports off, channel 1 reports on and channel 2 is silent.
			int changed = state ^ pulseState;
			int bit = 1;

			foreach (IAudiometerChannel channel in channels)
			{
				// Requires every channel to be an AudiometerChannel whose Pulse is a PulseControl;
				// otherwise the cast throws.
				AudiometerChannel audiometerChannel = (AudiometerChannel)channel;

				if ((bit & changed) != 0)
				{
					bool isOn = (bit & state) != 0;

					((PulseControl)audiometerChannel.Pulse).RaiseToneSwitchPulseChange(isOn);
				}

				bit <<= 1;
			}

			// Stored only after the notifications, so the next event is compared against this one.
			pulseState = state;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPatientResponseEvent(ushort code, Parameters parameters, Stream stream, int length)
		{
			// Two bytes arrive, primary first and then secondary; any nonzero value means active.
			bool primary = parameters.ReadByte() != 0;
			bool secondary = parameters.ReadByte() != 0;

			// Without subscribers nothing is raised, but the state is still stored below, so a
			// later subscriber sees only changes after that point.
			if (OnPatientResponse != null)
			{
				if (primary != patientResponseState[0])
				{
					// Example: primary going from false to true raises Primary, and from true to
					// false raises NoPrimary.
					OnPatientResponse(primary ? PatientResponse.Primary : PatientResponse.NoPrimary);
				}

				// Checked independently of primary, so one event can raise two notifications, with
				// primary first.
				if (secondary != patientResponseState[1])
				{
					OnPatientResponse(secondary ? PatientResponse.Secondary : PatientResponse.NoSecondary);
				}
			}

			patientResponseState[0] = primary;
			patientResponseState[1] = secondary;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnTalkBackStateEvent(ushort code, Parameters parameters, Stream stream, int length)
		{
			// Uses the same bit-per-channel comparison as the pulse handler, but against
			// talkBackState, and it calls FireAmPulseChange on the channel's PulseControl.
			int state = parameters.ReadInt16();
			int changed = state ^ talkBackState;
			int bit = 1;

			foreach (IAudiometerChannel channel in channels)
			{
				AudiometerChannel audiometerChannel = (AudiometerChannel)channel;

				if ((bit & changed) != 0)
				{
					bool isOn = (bit & state) != 0;

					((PulseControl)audiometerChannel.Pulse).FireAmPulseChange(isOn);
				}

				bit <<= 1;
			}

			// Kept as the baseline for the next talkback event.
			talkBackState = state;
		}

		#endregion

		#endregion
	}
}
