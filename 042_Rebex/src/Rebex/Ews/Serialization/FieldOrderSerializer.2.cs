/*
 * Writes a FieldOrder as an XML element that carries only an Order attribute, with the sort
 * direction turned into text through EnumNameMaps.SortDirection; instances are shared through
 * SerializerCache.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class FieldOrderSerializer : ElementSerializer
	{
		public static FieldOrderSerializer GetInstance(string elementName, string elementNamespace)
		{
			// The lookup key is the namespace, a slash and the name, so namespace "t" with name
			// "FieldOrder" gives "t/FieldOrder".
			FieldOrderSerializer a = SerializerCache.Get<FieldOrderSerializer>(elementNamespace + "/" + elementName);
			if (a == null)
			{
				a = new FieldOrderSerializer(elementName, elementNamespace);
				SerializerCache.Add(a);
			}
			return a;
		}

		public FieldOrderSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		public void Serialize(XmlWriter writer, FieldOrder value)
		{
			// With a null ElementName, neither the start tag nor the end tag is written, so the
			// two stay paired.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			XmlWriterHelper.WriteEnumAttribute(writer, (Enum)value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumNameMaps.SortDirection);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
