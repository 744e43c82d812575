/*
 * Writes a recurrence range that has no end as an element holding only a StartDate child,
 * formatted as a date in the Exchange types namespace. GetOrCreate reuses the cached serializer
 * keyed by namespace/name and creates and adds one when the cache has none.
 */
using Ews.Common;
using Ews.Types;
using System.Xml;

namespace Ews.Xml
{
	internal class NoEndRecurrenceSerializer : ElementSerializer
	{
		public static NoEndRecurrenceSerializer GetOrCreate(string elementName, string xmlNamespace)
		{
			NoEndRecurrenceSerializer serializer = SerializerCache.Find<NoEndRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NoEndRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public NoEndRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, NoEndRecurrenceRange value)
		{
			// With a null ElementName no wrapper is written, so StartDate goes straight into
			// whatever element is currently open.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// value must not be null, since StartDate is read whether or not a wrapper element was
			// written.
			XmlValueWriter.WriteDateTime(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Date);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
