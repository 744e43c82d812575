/*
 * Looks up a shared element-name object by namespace and local name, creating one when none is
 * found, and can write an element with no content.
 */
using System.Xml;
using Rebex.Net;

using Rebex;

namespace dgzmg
{
	internal class XmlElementName : bhfpd
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			XmlElementName instance;
			// The key joins namespace and local name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			instance = vkteg.djsig<XmlElementName>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new XmlElementName(localName, namespaceUri);
				vkteg.sptxd(instance);
			}
			return instance;
		}
		public XmlElementName(string localName, string namespaceUri): base(localName, namespaceUri)
		{
		}

		// methods
		public void WriteEmptyElement(XmlWriter writer, oilcy options)
		{
			if (nechu != null) {
				writer.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
			}
			// Uses the same check as the start call, so start and end stay paired and nothing is
			// written when nechu is null.
			if (nechu != null) {
				writer.WriteEndElement();
			}
		}
	} // end of class
} // end of namespace
