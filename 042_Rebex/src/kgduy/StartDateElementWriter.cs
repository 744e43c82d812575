/*
 * Writes a range's nrfyx value as a StartDate element in the Exchange types namespace, optionally
 * wrapped in an outer element; instances are looked up by namespace and element name.
 */
using System.Xml;

namespace kgduy
{
	internal class StartDateElementWriter : sjswq
	{
		public static StartDateElementWriter GetInstance(string elementName, string xmlNamespace)
		{
			// The lookup key is the namespace, a slash, then the name, e.g. "ns/Item".
			StartDateElementWriter result = juwix.fojfn<StartDateElementWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new StartDateElementWriter(elementName, xmlNamespace);
				juwix.jtdbd(result);
			}
			return result;
		}

		public StartDateElementWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, tgrnv range)
		{
			// The outer element is opened only when gyetg is set, and the same check later closes
			// it.
			if (this.gyetg != null)
			{
				writer.WriteStartElement(njywi.orbpb(this.phygo), this.gyetg, this.phygo);
			}
			kgduy.daxxc.eszdp(writer, range.nrfyx, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", kgduy.tvusn.bzztv);
			if (this.gyetg != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
