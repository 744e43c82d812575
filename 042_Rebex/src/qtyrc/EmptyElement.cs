/*
 * Reuses one EmptyElement per namespace and local name, registering new ones with bdsin, and
 * writes each as an XML element with no content.
 */
using System.Xml;
namespace qtyrc {
	class EmptyElement : vxjaw {
		public static EmptyElement GetOrCreate(string localName, string namespaceUri) {
			// The key joins namespace and name with a slash, e.g. "urn:a/item".
			EmptyElement retVal = bdsin.czmyb<EmptyElement>(namespaceUri+"/"+localName);
			if (retVal == null) {
				retVal = new EmptyElement(localName, namespaceUri);
				bdsin.xqlqt(retVal);
			}
			return retVal;
		}
		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) { }
		public void Write(System.Xml.XmlWriter writer, dzafe context) {
			if (tcmqm != null) {
				// When tcmqm is null, nothing is written.
				writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);
			}
			if (tcmqm != null) {
				writer.WriteEndElement();
			}
		}
	}
}
