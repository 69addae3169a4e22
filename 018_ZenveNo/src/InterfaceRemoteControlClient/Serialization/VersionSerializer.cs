/*
 * Writes a Version as four 32-bit integers (16 bytes), with -1 marking absent parts. Null is
 * written as four -1 values. Reading gives null when major or minor is -1, and otherwise fewer
 * components. For example, 1.2 is written as 1, 2, -1, -1 and read back as 1.2.
 */
namespace InterfaceRemoteControlClient.Serialization
{
	using System;
	using System.IO;

	internal class VersionSerializer : ISerializer
	{
		public int Size => 16;

		public object ReadObject(BinaryReader reader)
		{
			var major = reader.ReadInt32();
			var minor = reader.ReadInt32();
			var build = reader.ReadInt32();
			var version = reader.ReadInt32();
			if (major == -1 || minor == -1)
			{
				return null;
			}
			if (build == -1)
			{
				return new Version(major, minor);
			}
			if (version == -1)
			{
				return new Version(major, minor, build);
			}
			return new Version(major, minor, build, version);
		}

		public void WriteObject(BinaryWriter writer, object value)
		{
			if (value == null)
			{
				var invVal = -1;
				writer.Write(invVal);
				writer.Write(invVal);
				writer.Write(invVal);
				writer.Write(invVal);
				return;
			}
			writer.Write(((Version) value).Major);
			writer.Write(((Version) value).Minor);
			writer.Write(((Version) value).Build);
			writer.Write(((Version) value).Revision);
		}
	}
}
