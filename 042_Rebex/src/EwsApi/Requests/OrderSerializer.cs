/*
 * Writes a SortOrderInfo as XML: it optionally opens a wrapper element, puts the Order enum value
 * in an Order attribute, then closes the wrapper. Instances are shared per namespace and tag
 * through SerializerCache.
 */
using System;
using System.Xml;

namespace EwsApi.Requests;


internal class OrderSerializer : XmlElementSerializer
{
	public static OrderSerializer GetSerializer(string tagName, string ns)
	{
		OrderSerializer serializer = SerializerCache.Get<OrderSerializer>(ns + "/" + tagName);
		if (serializer == null)
		{
			serializer = new OrderSerializer(tagName, ns);
			SerializerCache.Add(serializer);
		}
		return serializer;
	}

	public OrderSerializer(string tagName, string ns) : base(tagName, ns)
	{
	}

	public void Write(XmlWriter writer, SortOrderInfo param)
	{
		// With a null element name no wrapper is written, so the Order attribute lands on whatever
		// element the writer currently has open.
		if (this.elementName != null)
		{
			writer.WriteStartElement(XmlNamespaces.GetPrefix(this.elementNamespace), this.elementName, this.elementNamespace);
		}
		XmlValueWriter.WriteEnum(writer, param.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.Attribute);
		if (this.elementName != null)
		{
			writer.WriteEndElement();
		}
	}
}
