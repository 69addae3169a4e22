namespace ParameterValue
{
	/// <summary>
	/// An off/on parameter word sent with a command.
	/// </summary>
	internal enum ParameterValue
	{
		Off = 0,
		On = 1
	}
}
