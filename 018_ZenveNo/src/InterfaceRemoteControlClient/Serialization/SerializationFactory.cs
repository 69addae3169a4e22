/*
 * Maps exact runtime types to their binary serializers, registered once in the constructor. Lookup
 * is by exact Type, so a subclass is not matched. GetSerializer throws KeyNotFoundException for
 * unregistered types, so callers check HasSerializer first.
 */
namespace InterfaceRemoteControlClient.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

	internal class SerializationFactory
	{
		public SerializationFactory()
		{
			this.serializers.Add(typeof(Guid), new GuidSerializer());
			this.serializers.Add(typeof(Version), new VersionSerializer());
			this.serializers.Add(typeof(XmlDocument), new XmlDocumentSerializer());
			this.serializers.Add(typeof(XmlElement), new XmlElementSerializer());
		}

		internal ISerializer GetSerializer(Type type)
		{
			return this.serializers[type];
		}

		internal bool HasSerializer(Type type)
		{
			return this.serializers.ContainsKey(type);
		}

		private readonly Dictionary<Type, ISerializer> serializers = new Dictionary<Type, ISerializer>();
	}
}
