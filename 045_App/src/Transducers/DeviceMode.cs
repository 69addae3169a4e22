namespace Transducers
{
	/// <summary>
	/// Relay mode of the output stage, sent with SetMode.
	/// </summary>
	internal enum DeviceMode
	{
		Mode0 = 0,
		Mode1 = 1,
		Mode2 = 2
	}
}
