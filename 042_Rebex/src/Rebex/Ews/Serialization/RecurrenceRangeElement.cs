/*
 * Writes a recurrence range's start date as XML, with GetOrCreate reusing a registered descriptor
 * keyed by "namespace/name".
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class RecurrenceRangeElement : ElementDescriptor
	{
		public static RecurrenceRangeElement GetOrCreate(string name, string targetNamespace)
		{
			RecurrenceRangeElement element = ElementRegistry.Find<RecurrenceRangeElement>(targetNamespace + "/" + name);
			if (element == null)
			{
				element = new RecurrenceRangeElement(name, targetNamespace);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public RecurrenceRangeElement(string name, string ns) : base(name, ns)
		{
		}
		
		public void Write(XmlWriter writer, RecurrenceRange value)
		{
			// With a null LocalName no wrapper is written, so StartDate lands inside the writer's
			// current element; the matching check before WriteEndElement keeps the elements
			// balanced.
			if (LocalName != null) writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
			XmlValueWriter.WriteDate(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateFormat.DateOnly);
			if (LocalName != null) writer.WriteEndElement();
		}
	}

}
