namespace Transducers
{
	/// <summary>
	/// Output relay channel, sent with SetChannel.
	/// </summary>
	internal enum ChannelIndex
	{
		Channel0 = 0,
		Channel1 = 1,
		Channel2 = 2,
		Channel3 = 3
	}
}
