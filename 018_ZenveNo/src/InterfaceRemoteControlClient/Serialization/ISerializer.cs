namespace InterfaceRemoteControlClient.Serialization
{
	using System.IO;

	/// <summary>
	/// Converts a type to and from its bytes on the wire. Size tells the caller how much room to
	/// reserve, and a Size of 64 sends the value by stream.
	/// </summary>
	internal interface ISerializer
	{
		/// <summary>
		/// Size of the object in bytes.
		/// </summary>
		int Size { get; }
		/// <summary>
		/// Read the object from the stream.
		/// </summary>
		/// <param name="reader">It is already positioned correctly.</param>
		/// <returns>Created object.</returns>
		object ReadObject(BinaryReader reader);

		/// <summary>
		/// Write the stream.
		/// </summary>
		/// <param name="writer">It is already positioned correctly. AT LEAST "size" bytes are available.</param>
		/// <param name="value">The object to serialize.</param>
		void WriteObject(BinaryWriter writer, object value);
	}
}
