/*
 * Sends an XmlElement as its OuterXml string. Reading parses that string into a fresh document and
 * returns the document's root element, which belongs to that new document.
 */
namespace InterfaceRemoteControlClient.Serialization
{
	using System.IO;
	using System.Xml;

	internal class XmlElementSerializer : ISerializer
	{
		public int Size => 64;

		public object ReadObject(BinaryReader reader)
		{
			var doc = new XmlDocument { XmlResolver = null };
			var xmlString = reader.ReadString();
			doc.LoadXml(xmlString);
			return doc.DocumentElement;
		}

		public void WriteObject(BinaryWriter writer, object value)
		{
			var node = (XmlElement)value;
			writer.Write(node.OuterXml);
		}

	}
}
