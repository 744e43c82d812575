/*
 * Looks up or creates a shared element definition per namespace and name, and writes it as an
 * empty XML element.
 */
using System.Xml;

namespace kdbmv
{
	internal class XmlElementDefinition : wexba
	{
		public static XmlElementDefinition GetOrCreate(string elementName, string xmlNamespace)
		{
			// The lookup key is namespace, a slash, then name, e.g. "urn:x/item".
			XmlElementDefinition definition = ponay.lrwvi<XmlElementDefinition>(xmlNamespace + "/" + elementName);
			if (definition == null)
			{
				definition = new XmlElementDefinition(elementName, xmlNamespace);
				// Registers the new definition so later calls reuse it.
				ponay.vzuac(definition);
			}
			return definition;
		}

		public XmlElementDefinition(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void WriteEmpty(XmlWriter writer, brxpg context)
		{
			if (yrova != null)
			{
				// yrova is the local name, psryh the namespace, and the prefix is derived from
				// psryh.
				writer.WriteStartElement(ufwbr.hzvqx(psryh), yrova, psryh);
			}
			if (yrova != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
