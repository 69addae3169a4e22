/*
 * Converts a Guid to and from its 16-byte array form; reading consumes exactly 16 bytes from the
 * reader.
 */
namespace InterfaceRemoteControlClient.Serialization
{
	using System;
	using System.IO;

	internal class GuidSerializer : ISerializer
	{
		private const int size = 16;
		public int Size => size;

		public object ReadObject(BinaryReader reader)
		{
			return new Guid(reader.ReadBytes(size));
		}

		public void WriteObject(BinaryWriter writer, object value)
		{
			writer.Write(((Guid)value).ToByteArray());
		}

	}
}
