/*
 * Finds an XML element name by its namespace and local name, creating and registering it when
 * absent, and can write it as an empty element.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Mime;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace dfxzw
{
	internal class XmlElementName : jhjoh
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:x" and "item" give
			// "urn:x/item".
			XmlElementName elementName = yqgjo.qqbsc<XmlElementName>(namespaceUri + "/" + localName);
			if (elementName == null)
			{
				elementName = new XmlElementName(localName, namespaceUri);
				// Registering the new instance lets later calls with the same pair find it.
				yqgjo.sqqjo(elementName);
			}
			return elementName;
		}

		public XmlElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer, dpddi context)
		{
			// When dyosp is null, nothing is written.
			if (this.dyosp != null)
			{
				writer.WriteStartElement(iiord.wmehy(this.tnthx), this.dyosp, this.tnthx);
			}
			if (this.dyosp != null)
			{
				// With no content written in between, the writer closes the element in its empty
				// form.
				writer.WriteEndElement();
			}
		}
	}
}
