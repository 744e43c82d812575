/*
 * Writes the enum value in value.umuyq as an "Order" element in the Exchange types namespace,
 * inside an optional wrapper element. GetSerializer caches one instance for each namespace and
 * local name.
 */
using rgdsq;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace kbjce
{
	internal class OrderSerializer : nltzg
	{
		public static OrderSerializer GetSerializer(string localName, string namespaceUri)
		{
			OrderSerializer serializer = dzjac.majdu<OrderSerializer>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new OrderSerializer(localName, namespaceUri);
				dzjac.xfabu(serializer);
			}
			return serializer;
		}

		public OrderSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, eupif value)
		{
			if (rxhhw != null)
			{
				writer.WriteStartElement(ksoji.xfymx(drwie), rxhhw, drwie);
			}
			// The value is cast through object to Enum so the shared enum helper can write it
			// without knowing its concrete type.
			ngsup.jtjdk(writer, (Enum)(object)value.umuyq, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", xrhtx.nlfyc);
			if (rxhhw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
