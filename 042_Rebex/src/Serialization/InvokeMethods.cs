/*
 * Provides two node serializers: a generic one that passes an instance to SerializeContent only
 * when its runtime type is exactly T, and a per-name element serializer that GetOrCreate looks up
 * in the registry or creates and registers.
 */
using System;
using System.Xml;

namespace Serialization
{
	/// <summary>
	/// Serializer for instances of one exact type.
	/// </summary>
	internal abstract class TypedSerializer<T> : NodeSerializer
	{
		// serialize type
		public abstract void SerializeContent(XmlWriter writer, T instance);

		public TypedSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public override void Serialize(XmlWriter writer, object instance)
		{
			// The comparison is exact, so instances of classes derived from T are rejected too,
			// and a null instance fails on GetType before this check.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
			}
			SerializeContent(writer, (T)instance);
		}
	} // class

	/// <summary>
	/// Serializer for a single element.
	/// </summary>
	internal class ElementSerializer : NodeSerializer
	{
		public static ElementSerializer GetOrCreate(string localName, string namespaceUri)
		{
			// The registry key joins namespace and name with a slash, e.g. "urn:x/Item".
			ElementSerializer serializer = SerializerRegistry.Find<ElementSerializer>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new ElementSerializer(localName, namespaceUri);
				// Registering the new instance lets later calls with the same name pair reuse it.
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}

		public ElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteValue(XmlWriter writer, ResponseClassType value)
		{
			// With no local name nothing is written, otherwise an empty prefixed element is
			// emitted.
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	} // class
} // namespace
