using StandardCommunication;

namespace AudiometerControl
{
	internal partial class AudiometerToneSwitch
	{
		/// <summary>
		/// The tone switch of the channel with bit channelMask, which its switch command addresses.
		/// </summary>
		public AudiometerToneSwitch(CommandSender sender, CalrodorHardwareControl.CalrodorDevice device, AudiometerChannels.AudiometerChannel channel, int channelMask)
			: base(sender)
		{
			calrodorDevice = device;
			audiometerChannel = channel;
			channelBit = channelMask;
		}
	}
}
