/*
 * Writes a namespaced XML element with no content or attributes, and hands out instances through a
 * lookup keyed by namespace and local name.
 */
using System.Xml;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace fenronix {
    internal class EwsEmptyElement : ghkpu {
        public static EwsEmptyElement GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins namespace and local name with a slash; namespace "urn:x" and
            // name "Item" give "urn:x/Item".
            EwsEmptyElement element = teujk.vpmue<EwsEmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EwsEmptyElement(localName, namespaceUri);
                // Only a null lookup result leads here, so the new instance is passed to
                // teujk.zuivc.
                teujk.zuivc(element);
            }
            return element;
        }

        public EwsEmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void WriteTo(System.Xml.XmlWriter writer, piicc context) {
            if (xkqll != null) {
                // Uses the prefix that oawsf.iqlmn gives for namespace dupuu; with nothing written
                // between start and end, XmlWriter closes the element as an empty tag.
                writer.WriteStartElement(oawsf.iqlmn(dupuu), xkqll, dupuu);
            }
            // This repeats the earlier check, so an end tag is written only when a start tag was.
            if (xkqll != null) {
                writer.WriteEndElement();
            }
        }
    }
}
