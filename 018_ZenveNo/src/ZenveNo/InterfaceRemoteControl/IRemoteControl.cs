namespace ZenveNo.InterfaceRemoteControl
{
	using System;
	using ZenveNo.StandardCommunication;
	using System.IO;

	/// <summary>
	/// Definition used for a remote control.
	/// </summary>
	public interface IRemoteControl
	{
		/// <summary>
		/// Create an object that implements the interface with the given type.
		/// A inner class that has all the neccessary informations to be able to communize with the other side through overrides.
		/// </summary>
		/// <param name="id">The objects id.</param>
		/// <param name="type">The type of the interface pointed to.</param>
		/// <returns>The implemented interface.</returns>
		object CreateRemoteObject(int id, Type type);

		/// <summary>
		/// Create an eventhandler.
		/// This is needed so it can be used to make delegates later on.
		/// </summary>
		/// <param name="delegateId">The delegate Id in the Database.</param>
		/// <param name="delegateTypeId">The delegate Type Id, needed to be able to lookup the event.</param>
		/// <param name="type">The type of the event handler.</param>
		/// <returns>The created object.</returns>
		object CreateEventHandler(int delegateId, int delegateTypeId, Type type);

		/// <summary>
		/// Get a list of available types.
		/// </summary>
		Type[] AvailableTypes { get; }

		/// <summary>
		/// Get the class that handles the communciation.
		/// </summary>
		IStandardCommunication Communication { get; }


		/// <summary>
		/// Get the stream needed to make up the full object Id and method Id based structure.
		/// This stream will be passed to the linker so it can merge the static information with the instance information.
		/// </summary>
		Stream KnownIds { get; }


		/// <summary>
		/// Call when a connection has been made.
		/// </summary>
		void Connected();

		/// <summary>
		/// The namespace that all classes will be called after.
		/// </summary>
		string BaseNameSpace { get; }

	}
}
