/*
 * Writes a FieldOrder as an element whose Order attribute holds the sort direction in the Exchange
 * types namespace, or as the bare attribute when no element name is set; GetInstance hands out one
 * cached serializer per name pair.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	internal class OrderSerializer : XmlSerializerBase
	{
		public static OrderSerializer GetInstance(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, e.g. "urn:x" and "Order"
			// give "urn:x/Order"; a miss builds and registers a new instance.
			OrderSerializer serializer = (OrderSerializer)SerializerCache.Get<OrderSerializer>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new OrderSerializer(localName, namespaceUri);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public OrderSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, FieldOrder value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			XmlHelper.WriteEnum((XmlWriter)writer, (Enum)value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
