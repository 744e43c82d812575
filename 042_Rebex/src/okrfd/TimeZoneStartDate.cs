/*
 * Writes an Exchange StartDate value as a date-only element, optionally wrapped in an element
 * named by this property, and shares instances through a cache.
 */
using System;
using System.Xml;
namespace okrfd
{
	internal class TimeZoneStartDate : ComplexProperty
	{
		public static TimeZoneStartDate GetOrCreate(string namespaceUri, string localName)
		{
			// The cache key joins local name and namespace with a slash, for example
			// "Start/urn:x".
			TimeZoneStartDate property = PropertyCache.Find<TimeZoneStartDate>(localName + "/" + namespaceUri);
			if (property == null)
			{
				property = new TimeZoneStartDate(namespaceUri, localName);
				PropertyCache.Add(property);
			}
			return property;
		}

		public TimeZoneStartDate(string namespaceUri, string localName) : base(namespaceUri, localName)
		{
		}

		public void WriteContents(XmlWriter writer, SerializationContext context)
		{
			// With a null LocalName, StartDate is written bare, with no wrapper.
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			DateTimeSerializer.WriteElement(writer, context.TimeZone, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Date);
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
