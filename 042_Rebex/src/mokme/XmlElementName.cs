/*
 * Looks up or creates name objects keyed by namespace and local name, and writes them as empty XML
 * elements.
 */
using Rebex.Mail;
using System.Xml;

namespace mokme {
	internal class XmlElementName: ivqto {
		public static XmlElementName GetOrCreate(string localName, string namespaceUri) {
			// The lookup key joins both with a slash, so "urn:x" and "a" give "urn:x/a".
			XmlElementName a = kowxr.dqoxf<XmlElementName>(namespaceUri + "/" + localName);
			if (a == null) {
				a = new XmlElementName(localName, namespaceUri);
				kowxr.ojirh(a);
			}
			return a;
		}
		public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
		}
		public void Write(XmlWriter writer, nvoqz context) {
			// If vvqcy is null, nothing is written.
			if (vvqcy != null) {
				writer.WriteStartElement(xaxcm.slgal(rskaa), vvqcy, rskaa);
			}
			if (vvqcy != null) {
				writer.WriteEndElement();
			}
		}
	}
}
