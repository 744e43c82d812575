/*
 * Interns XML element names in a shared cache keyed by namespace and local name, and writes an
 * element with no content using the prefix mapped to its namespace.
 */
using System.Xml;

namespace Rebex.Ews.Internal;
internal class XmlElementName : XmlQualifiedNameBase {
	public static XmlElementName Get(string localName, string namespaceUri) {
		// The key joins namespace and local name with a slash; on a miss, a new instance is
		// created and stored for later calls.
		XmlElementName element = XmlNameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
		if (element == null) {
			element = new XmlElementName(localName, namespaceUri);
			XmlNameCache.Add(element);
		}
		return element;
	}
	public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
	}
	public void WriteEmpty(XmlWriter writer, WriteContext context) {
		// With a null local name nothing is written, so start and end stay paired.
		if (LocalName != null) {
			writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
		}
		if (LocalName != null) {
			writer.WriteEndElement();
		}
	}
}
