/*
 * Writes an XML element with no content, as a start tag followed directly by its end tag.
 * GetOrCreate looks up an instance by a key built from the namespace and local name, and creates
 * and registers a new one when the lookup returns null.
 */
using System.Xml;
namespace juwep {
    internal class EmptyElementSerializer : pzohv {
        // Get or create instance of EmptyElementSerializer for singleton usage.
        public static EmptyElementSerializer GetOrCreate(string localName, string namespaceUri) {
            // The key joins the namespace and local name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            EmptyElementSerializer a = pzfkm.jkqwm<EmptyElementSerializer>(namespaceUri + "/" + localName);
            if (a == null) {
                a = new EmptyElementSerializer(localName, namespaceUri);
                pzfkm.svsks(a);
            }

            return a;
        }

        public EmptyElementSerializer(
            string localName,
            string namespaceUri
        ) : base(localName, namespaceUri) {
        }

        // @writer: XmlWriter use when serializing.
        // @serializer: Base serializer for callers.
        public void WriteXml(
            XmlWriter writer,
            nfumd serializer
        ) {
            if (nulir != null) {
                // The prefix is derived from aofhb, which is passed as the namespace.
                writer.WriteStartElement(
                    rkyfx.eqczd(aofhb),
                    nulir,
                    aofhb);
            }

            // The same null check as the start tag keeps the writer's nesting balanced, and when
            // nulir is null nothing is written.
            if (nulir != null) {
                writer.WriteEndElement();
            }
        }
    }
}
