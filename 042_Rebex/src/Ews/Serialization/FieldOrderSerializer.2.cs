/*
 * Writes a FieldOrder as an optional wrapper element whose Order value goes out as an attribute.
 * GetSerializer hands out one shared instance per namespace and name through SerializerCache.
 */
using System;
using System.Xml;

namespace Ews.Serialization
{
    internal class FieldOrderSerializer : XmlSerializerBase
	{
		public static FieldOrderSerializer GetSerializer(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, so ns "A" and name "B" look up
			// "A/B".
			FieldOrderSerializer serializer = SerializerCache.Get<FieldOrderSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new FieldOrderSerializer(name, ns);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public FieldOrderSerializer(string name, string ns)
			: base(name, ns)
		{ }
		public void Serialize(XmlWriter  writer, FieldOrder value)
		{
			// With a null ElementName no element is opened, so the Order attribute lands on
			// whatever element the caller already has open.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
			}
			XmlValueWriter.WriteEnum(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
    }
}
