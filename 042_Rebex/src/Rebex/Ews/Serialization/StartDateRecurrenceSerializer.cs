/*
 * Writes a recurrence range's start date as an XML element, optionally wrapped in an outer element
 * whose name and namespace each serializer instance holds; instances are reused through a cache.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	// 3.7.1.4.52. StartDate Element
	// <complexType name="StartDateRecurrenceType">
	internal class StartDateRecurrenceSerializer : ElementSerializer
	{
		public static StartDateRecurrenceSerializer GetInstance(string elementName, string elementNamespace)
		{
			// The cache key joins namespace and name, so the same element name in two namespaces
			// gets separate instances.
			StartDateRecurrenceSerializer serializer = SerializerCache.Find<StartDateRecurrenceSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new StartDateRecurrenceSerializer(elementName, elementNamespace);
				SerializerCache.Register(serializer);
			}
			return serializer;
		}

		public StartDateRecurrenceSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		public void Write(XmlWriter writer, RecurrenceRange range)
		{
			// A null ElementName writes only the inner StartDate element without a wrapper; this
			// check and the one before WriteEndElement must match.
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			XmlValueWriter.WriteElement(writer, range.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Date);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
