/*
 * Groups one channel's filter, pulse and tone-switch controllers, connects them together, and
 * exposes each through its interface. ApplyToneSwitchMode reads the tone-switch mode and pulse
 * settings, works out the channel bits, pulse enable and pulse mode, and sends them all in one
 * SetToneSwitch command through the shared sender. QueryChannel passes a status-bit change on to
 * the device object.
 */
using System;
using System.Runtime.CompilerServices;
using CalrodorHardwareControl;
using HearingLossFilters;
using PulseControls;
using AudiometerControl;
using StandardCommunication;
using Communication;
using Audiometer;
using ZenveNo.GeneralHardware.Audiometer;
using ZenveNo.HardwareControl.Audiometer;
using Outputs;
namespace AudiometerChannels;

internal partial class AudiometerChannel : HardwareConnection, IAudiometerChannel
{
	internal readonly OutputChannel signalSource;

	private readonly CalrodorDevice calrodorDevice;

	private readonly int channelMask;

	private readonly HearingLossFilter filter;

	private readonly PulseControl pulse;

	private readonly AudiometerToneSwitch toneSwitch;

	public IFilter Filter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return filter;
		}
	}

	public IPulse Pulse
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return pulse;
		}
	}

	public IToneSwitch ToneSwitch
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return toneSwitch;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Connect()
	{
		// Only the three sub-controllers are connected, in this fixed order; the channel itself
		// sends no command here.
		filter.Connect();
		pulse.Connect();
		toneSwitch.Connect();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ApplyToneSwitchMode()
	{
		ToneSwitchMode mode = toneSwitch.Mode;
		PulseMode pulseMode = pulse.PulseMode;
		// A local copy is used so the stored mask stays unchanged when the master channel's bit is
		// added.
		int channelBits = channelMask;
		AudiometerDriver.AudiometerDevice.PulseEnable arg;
		switch (mode)
		{
		case (ToneSwitchMode)0:
			arg = AudiometerDriver.AudiometerDevice.PulseEnable.Off;
			break;
		case (ToneSwitchMode)1:
			arg = AudiometerDriver.AudiometerDevice.PulseEnable.On;
			break;
		case (ToneSwitchMode)2:
			arg = AudiometerDriver.AudiometerDevice.PulseEnable.Off;
			// With channelMask 2 (channel 1) and master channel 0, channelBits becomes 3, so the
			// command addresses both channels.
			channelBits |= 1 << signalSource.Signal.MasterChannel;
			break;
		case (ToneSwitchMode)3:
			// In mode 3, pulse mode 2 is sent as pulse mode 3 with pulse enable Off; any other
			// pulse mode keeps enable On.
			if (pulseMode == (PulseMode)2)
			{
				arg = AudiometerDriver.AudiometerDevice.PulseEnable.Off;
				pulseMode = (PulseMode)3;
			}
			else
			{
				arg = AudiometerDriver.AudiometerDevice.PulseEnable.On;
			}
			channelBits |= 1 << signalSource.Signal.MasterChannel;
			break;
		default:
			// Any mode value outside 0 to 3 throws, and nothing is sent.
			throw new ArgumentException(ErrorMessages.Get(40) + mode + ErrorMessages.Get(80));
		}
		// Pulse type 1 forces pulse mode 0, overriding the stored mode and the mode-3 remapping
		// above.
		if (pulse.PulseType == (ZenveNo.GeneralHardware.Audiometer.PulseType)1)
		{
			pulseMode = (PulseMode)0;
		}
		connection.SendValues(CommandCode.CommandCode.SetToneSwitch, new object[] { channelBits, arg, pulse.ToHardwarePulseMode(pulseMode) });
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int QueryChannel(int bit, bool state)
	{
		return calrodorDevice.SetStatusBit(bit, state);
	}
}
