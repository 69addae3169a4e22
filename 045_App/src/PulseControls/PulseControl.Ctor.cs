using AudiometerChannels;
using StandardCommunication;

namespace PulseControls
{
	internal partial class PulseControl
	{
		/// <summary>
		/// The pulse settings of the channel with bit channelMask (sent first with each pulse
		/// command). Defaults: 500 ms on, 500 ms off.
		/// </summary>
		public PulseControl(CommandSender sender, AudiometerChannel channel, int channelMask)
			: base(sender)
		{
			_channel = channel;
			_channelBit = channelMask;
			_toneSwitchPulseOnTime = 500;
			_toneSwitchPulseOffTime = 500;
		}
	}
}
