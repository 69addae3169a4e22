namespace ZenveNo.InterfaceRemoteControl
{
	/// <summary>
	/// The base interface that needs to be implemented in order the be used with InterfaceRemoteControl.
	/// </summary>
	public interface IMasterInterface
	{
		/// <summary>
		/// Returns a public interface of the type given as template argument.
		/// Returns null if interface could not be provided.
		/// </summary>
		T GetInterface<T>();

		/// <summary>
		/// Indicate to the server that the user requests to control the bord through the pc software.
		/// <param name="mode">True is user has control. False if control is returned.</param>
		/// <returns>True if class is in the required mode or has been set to the required mode.</returns>
		/// </summary>
		bool SetPcControlledMode(PcControlMode mode);
	}

	/// <summary>
	/// None is set when the link drops.
	/// </summary>
	public enum PcControlMode
	{
		None,
		CompleteControl,
		MonitorMode
	}
}
