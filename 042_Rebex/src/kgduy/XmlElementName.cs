/*
 * Fetches or creates element-name objects keyed by namespace and name, and can write them as empty
 * XML elements.
 */
using System.Xml;

namespace kgduy
{
	internal class XmlElementName : sjswq
	{
		public static XmlElementName GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace, slash and name, so namespace "urn:a" with name "b" gives
			// "urn:a/b".
			XmlElementName name = juwix.fojfn<XmlElementName>(xmlNamespace + "/" + elementName);
			if (name == null)
			{
				name = new XmlElementName(elementName, xmlNamespace);
				juwix.jtdbd(name);
			}
			return name;
		}

		public XmlElementName(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void WriteEmptyElement(XmlWriter writer, dhgca context)
		{
			// Nothing is written while gyetg is null.
			if (gyetg != null)
			{
				writer.WriteStartElement(njywi.orbpb(phygo), gyetg, phygo);
				writer.WriteEndElement();
			}
		}
	}
}
