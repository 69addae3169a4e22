
namespace ZenveNo.InterfaceRemoteControl
{
	/// <summary>
	/// Each InterfaceCommServer / InterfaceCommClient implements this interface under object Id 1.
	/// It is therefore accessible in all implementations. No other object should implement it.
	/// It is used to initialize the interfaces and its types.
	/// </summary>
	internal interface IInternalControl
	{
		/// <summary>
		/// Connect the two classes through the interface structure.
		/// For the client this will add all known objects and retrieve all object IDs, for the server this will request the object and the method IDs.
		/// </summary>
		/// <param name="structure">The full structure from linker.</param>
		void SetStructure(byte[] structure);

		/// <summary>
		/// Returns the root object of the other side needed to be able to call methods on it.
		/// </summary>
		/// <returns>An instance of the root object that is defined by IMasterInterface.</returns>
		IMasterInterface GetRootObject();

		/// <summary>
		/// Cleanup method calls, dispose all disposable object.
		/// This should be called before the object is destructed and the communication is still available.
		/// </summary>
		void CleanUp();
	}
}
