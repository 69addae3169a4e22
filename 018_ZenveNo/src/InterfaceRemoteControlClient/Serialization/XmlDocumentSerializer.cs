/*
 * Sends an XmlDocument as its OuterXml in a length-prefixed string and rebuilds it on read.
 * XmlResolver is null, so loading resolves no external resources.
 */
namespace InterfaceRemoteControlClient.Serialization
{
	using System.IO;
	using System.Xml;

	internal class XmlDocumentSerializer : ISerializer
	{
		public int Size => 64;

		public object ReadObject(BinaryReader reader)
		{
			var doc = new XmlDocument { XmlResolver = null };
			var xmlString = reader.ReadString();
			doc.LoadXml(xmlString);
			return doc;
		}

		public void WriteObject(BinaryWriter writer, object value)
		{
			var node = (XmlDocument)value;
			writer.Write(node.OuterXml);
		}
	}
}
