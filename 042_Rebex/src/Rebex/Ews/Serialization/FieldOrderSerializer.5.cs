/*
 * Writes a FieldOrder as an element holding only an Order attribute, and reuses one serializer per
 * namespace and element name through SerializerCache.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class FieldOrderSerializer : ElementSerializer
	{
		public static FieldOrderSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key joins the namespace and the element name with a slash. For example,
			// namespace "ns" and name "X" give "ns/X".
			FieldOrderSerializer fieldOrder = SerializerCache.Get<FieldOrderSerializer>(xmlNamespace + "/" + elementName);
			if (fieldOrder == null)
			{
				fieldOrder = new FieldOrderSerializer(elementName, xmlNamespace);
				SerializerCache.Add(fieldOrder);
			}
			return fieldOrder;
		}

		public FieldOrderSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter xw, FieldOrder value)
		{
			// When ElementName is null, no wrapper is written and the attribute lands on whichever
			// element the caller left open.
			if (ElementName != null)
			{
				xw.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			EnumSerializer.WriteAttribute(xw, (Enum)value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumMaps.SortDirection);
			if (ElementName != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
