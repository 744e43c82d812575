/*
 * Writes a recurrence range's start date as a date-only StartDate XML element, optionally inside a
 * wrapper element, and reuses one instance per namespace and name through a cache.
 */
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Ews
{
	internal class StartDateElement : SchemaElement
	{
		public static StartDateElement GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash.
			StartDateElement element = SchemaElementCache.Find<StartDateElement>(ns + "/" + name);
			if (element == null)
			{
				element = new StartDateElement(name, ns);
				SchemaElementCache.Add(element);
			}
			return element;
		}

		public StartDateElement(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, RecurrenceRange range)
		{
			// With a null ElementName, only the inner StartDate element is written, with no
			// wrapper.
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			XmlValueWriter.WriteDate(writer, range.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlDateFormat.Date);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
