namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Base of the classes that adapt a measurement to one piece of hardware.
	/// </summary>
	internal abstract class HardwareModuleBase
	{
	}
}
