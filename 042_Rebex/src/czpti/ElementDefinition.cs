/*
 * Finds or creates element definitions keyed by namespace and name, and writes them as empty XML
 * elements.
 */
using System.Xml;

namespace czpti
{
	internal class ElementDefinition : zvbxx
	{
		public static ElementDefinition GetOrCreate(string name, string ns)
		{
			// The key is ns, a slash, then name, so "urn:x" and "item" give "urn:x/item".
			ElementDefinition element = swofx.rmcfm<ElementDefinition>(ns + "/" + name);
			if (element == null)
			{
				element = new ElementDefinition(name, ns);
				swofx.myyhn(element);
			}
			return element;
		}

		public ElementDefinition(string name, string ns) : base(name, ns)
		{
		}

		public void WriteEmpty(XmlWriter writer, wwkpl context)
		{
			if (btflv != null)
			{
				// If btflv is null, nothing is written at all.
				writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
			}
			if (btflv != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
