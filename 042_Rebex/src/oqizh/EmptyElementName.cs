/*
 * Builds element-name objects, obtained through aozer by a namespace-plus-local-name key, that
 * write themselves as empty XML elements.
 */
using System.Xml;

namespace oqizh {
    internal class EmptyElementName : lbazv {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, e.g. "urn:x" and "item" give
            // "urn:x/item".
            EmptyElementName name = aozer.blnce<EmptyElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new EmptyElementName(localName, namespaceUri);
                aozer.znckw(name);
            }
            return name;
        }

        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void WriteTo(System.Xml.XmlWriter writer, wwmsc context) {
            // When xpiur is null, nothing is written at all.
            if (xpiur != null) {
                writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
            }
            if (xpiur != null) {
                writer.WriteEndElement();
            }
        }
    }
}
