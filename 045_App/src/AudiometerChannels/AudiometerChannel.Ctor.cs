using CalrodorHardwareControl;
using HearingLossFilters;
using PulseControls;
using AudiometerControl;
using StandardCommunication;
using Outputs;

namespace AudiometerChannels;

internal partial class AudiometerChannel
{
	/// <summary>
	/// One audiometer channel on output channel index: its filter, pulse and tone switch address
	/// the channel by its bit, and the tone switch is the output's mute control.
	/// </summary>
	public AudiometerChannel(CommandSender sender, CalrodorDevice device, int index, OutputChannel output)
		: base(sender)
	{
		calrodorDevice = device;
		signalSource = output;
		channelMask = 1 << index;
		filter = new HearingLossFilter(sender, device, channelMask, output);
		pulse = new PulseControl(sender, this, channelMask);
		toneSwitch = new AudiometerToneSwitch(sender, device, this, channelMask);
		output.SetMuteControl(toneSwitch);
	}
}
