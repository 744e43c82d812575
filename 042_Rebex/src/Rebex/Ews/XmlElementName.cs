/*
 * Caches element names by namespace plus local name, reusing an existing entry, and writes them as
 * empty XML elements.
 */
using System.Xml;
using itdtf;

namespace Rebex.Ews
{
	internal class XmlElementName : tldsi
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key is the namespace, a slash, then the local name; for example "ns" and
			// "Item" give "ns/Item".
			XmlElementName name = gnvcc.cgnhy<XmlElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new XmlElementName(localName, namespaceUri);
				gnvcc.iqvmd(name);
			}
			return name;
		}

		public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteEmptyElement(XmlWriter writer, epwwh context)
		{
			// The start and end tags share this null check, so when qcfta is null nothing is
			// written.
			if (qcfta != null)
			{
				writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
			}
			if (qcfta != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
