/*
 * Writes an item's start date as a StartDate element in the Exchange types namespace, optionally
 * inside a wrapper element, and keeps one shared definition per namespace and name.
 */
using System.Xml;

namespace chfvc
{
	internal class StartDatePropertyDefinition : wphvo
	{
		public static StartDatePropertyDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:x" and "Start" give
			// "urn:x/Start".
			StartDatePropertyDefinition definition = whlsz.dwime<StartDatePropertyDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new StartDatePropertyDefinition(name, namespaceUri);
				// Registering the new definition lets later calls with the same key reuse it.
				whlsz.arodq(definition);
			}
			return definition;
		}

		public StartDatePropertyDefinition(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void WriteStartDate(XmlWriter writer, cvmbk item)
		{
			if (nipwp != null)
			{
				// The inherited nipwp value names the wrapper element.
				writer.WriteStartElement(yxmdm.wwugt(srsbv), nipwp, srsbv);
			}
			ujxjk.onayw(writer, item.nuewj, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", gctzr.lczvl);
			// Closes the wrapper only when one was opened.
			if (nipwp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
