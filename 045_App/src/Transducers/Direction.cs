namespace Transducers
{
	/// <summary>
	/// Direction of an output relay channel.
	/// </summary>
	internal enum Direction
	{
		Forward = 0,
		Backward = 1
	}
}
