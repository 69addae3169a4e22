using CalrodorHardwareControl;
using Outputs;
using StandardCommunication;

namespace HearingLossFilters
{
	internal partial class HearingLossFilter
	{
		/// <summary>
		/// The filter of the channel with bit channelMask (sent first with each filter command),
		/// setting the transducer type of its output.
		/// </summary>
		public HearingLossFilter(CommandSender sender, CalrodorDevice device, int channelMask, OutputChannel output)
			: base(sender)
		{
			calrodorDevice = device;
			channelBit = channelMask;
			xducerControl = output;
			hearingLossAttenuation = new short[hearingLossFrequencies.Count];
		}
	}
}
