using System;
namespace Transducers
{
	/// <summary>
	/// Relay state bits of the output stage: which channel relays, direction, switch and mode are set.
	/// </summary>
	[Flags]
	internal enum TransducerFlags
	{
		None = 0,
		ChannelA = 1,
		ChannelB = 2,
		ChannelMask = ChannelA | ChannelB,
		Reverse = 4,
		Switch = 8,
		ModeA = 16,
		ModeB = 32,
		ModeMask = ModeA | ModeB
	}
}
