namespace Transducers
{
	/// <summary>
	/// State of the output switch relay, sent with SetSwitch.
	/// </summary>
	internal enum Toggle
	{
		Off = 0,
		On = 1
	}
}
