namespace ZenveNo.InterfaceRemoteControl
{
	using System;

	/// <summary>
	/// Identifies a command in the interface remote communication.
	/// </summary>
	public enum Command
	{
		/// <summary>
		/// Does nothing.
		/// </summary>
		Ping = 0,
		/// <summary>
		/// A simple method call. 
		/// The Parameters contain the object id, the method id and the id of the requested return type.
		/// After these, all "in" parameters are read from the Parameters.
		/// The reply contains all "out" values and the return value (not void).
		/// </summary>
		/// From here until SetDataTwoStepMethodCall no check against the buffer length is done on the targetSystem. Make sure there is enough space.
		SimpleMethodCall = 256,
		/// <summary>
		/// An event whose parameters fit into the Parameters.
		/// </summary>
		SmallDelegate = 512,
		/// <summary>
		/// Tells that a delegate is not needed any more.
		/// </summary>
		RemoveDelegate = 1024,
		/// <summary>
		/// A method call that returns at least one object that has a size greater than 64 bits.
		/// Similar as the two step set data as well.
		/// </summary>
		/// From here against a buffer length check is done on the targetSystem.
		GetDataMethodCall = 16640,
		/// <summary>
		/// Calls for additional informatino of the exception.
		/// </summary>
		GetExceptionParameters = 16640 + 256,
		/// <summary>
		/// The first step in the two step get data method call.
		/// </summary>
		GetDataTwoStepMethodCall = 16641,
		/// <summary>
		/// A method call that passes at least one object that is greater than 64 bits.
		/// The first step of the 2 step process.
		/// </summary>
		SetDataMethodCall = 33024,
		/// <summary>
		/// A method call that passes at least one object that is greater than 64 bits.
		/// The second step of the 2 step process.
		/// </summary>
		SetDataTwoStepMethodCall = 33025,
		/// <summary>
		/// A event that an event handler can be called with an unknown parameter sizes.
		/// </summary>
		LargeDelegate = 33280
	}

	/// <summary>
	/// Holds error codes that can be used in the ErrorCode enum.
	/// </summary>
	public enum ErrorCodes
	{
		/// <summary>
		/// No error.
		/// </summary>
		NoError = 0,
		/// <summary>
		/// An exception has occured in the other system.
		/// </summary>
		Exception = 1
	}

	/// <summary>
	/// Event classes that go with the simple, get-data and set-data call families.
	/// </summary>
	public enum Events
	{
		/// <summary>
		/// The values share their high bits with Command: 0x1000, 0x5000 and 0x9000.
		/// </summary>
		SimpleEvent = 0x1000,
		GetDataEvent = 0x5000,
		SetDataEvent = 0x9000,
	}
}
