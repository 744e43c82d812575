/*
 * Returns a shared ElementName for each namespace and local-name pair, creating and registering
 * one on a cache miss, and writes it as an empty XML element.
 */
using System.Xml;

namespace ixcdq {
    internal class ElementName : tfike {
        public static ElementName GetOrCreate(string localName, string namespaceUri) {
            // The cache key joins the URI and the name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            ElementName elementName = napkb.rymcn<ElementName>(namespaceUri + "/" + localName);
            if (elementName == null) {
                elementName = new ElementName(localName, namespaceUri);
                napkb.uwjop(elementName);
            }

            return elementName;
        }
        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void WriteEmpty(XmlWriter writer, oxzsy context) {
            // When zlvor is null, nothing is written at all.
            if (this.zlvor != null) {
                writer.WriteStartElement(bdopf.yjpms(this.njrdy), this.zlvor, this.njrdy);
            }

            if (this.zlvor != null) {
                writer.WriteEndElement();
            }
        }
    }
}
