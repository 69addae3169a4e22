using System;
using System.Reflection;

namespace ZenveNo.InterfaceRemoteControl
{
	/// <summary>
	/// This interface must be implemented if a member in IMasterInterface or its children has been renamed but shall be used with old versions.
	/// When the parent begins to implement this interface, a method lookup by name will be performed before the lookup by ID.
	/// </summary>
	public interface IBackwardsCompatibleHandler
	{
		/// <summary>
		/// Return true if a function with this name exists.
		/// </summary>
		/// <param name="name">The name or alias of the method that shall be handled.</param>
		/// <returns>True if class implements a handler for the method name or alias.</returns>
		bool HasHandler(string name);

		/// <summary>
		/// Return a method description for a specific old function.
		/// The inteface needs to be defined in the interface (e.g. Parameter Types, Return Type), the body can be empty.
		/// The method Name does not need to match the one of the real implementation.
		/// Please note that the implementation of this interface must therefore also contain a implemented function "with the other name".
		/// </summary>
		/// <param name="name">The name or old alias of the method that shall be used.</param>
		/// <returns>The MethodInfo to a dummy method that has identical method signature.</returns>
		MethodInfo GetMethodSignature(string name);

		/// <summary>
		/// Call the method with a methodName and the given mainObject (or a lookup object).
		/// The value for name must be the same as in GetMethodSignature.
		/// </summary>
		/// <param name="name">The same name as given to GetMethodSignature.</param>
		/// <param name="mainObject">The main object (instead of an ID).</param>
		/// <param name="parameters">The parameters that shall be used when calling the real method.</param>
		/// <returns>The result that needs to be transmitted back to the caller.</returns>
		object CallMethod(string name, object mainObject, object[] parameters);


		/// <summary>
		/// Return a new class for a class whose name has changed.
		/// This is useful if a completely new class implementation has been created that must override the old one.
		/// </summary>
		/// <param name="name">The name of the class.</param>
		/// <returns>An instance of the new class.</returns>
		Type GetNewClass(string name);
	}
}
