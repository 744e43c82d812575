/*
 * Looks up an element by namespace URI and local name, creating one and passing it to upsae.rlibw
 * when the lookup returns null, and writes the element as an empty start/end tag pair.
 */
using amkln;
using rgsph;
using vikqz;
using System.Xml;

namespace amimk
{
    internal class XmlQualifiedElement : qkxqu
    {
        public static XmlQualifiedElement GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace URI, slash and local name, so "urn:x" and "a" give
            // "urn:x/a".
            XmlQualifiedElement element = upsae.wcejb<XmlQualifiedElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new XmlQualifiedElement(localName, namespaceUri);
                upsae.rlibw(element);
            }

            return element;
        }

        public XmlQualifiedElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void WriteEmptyElement(XmlWriter writer, lefpl context) {
            // When jdalw is null nothing is written; otherwise the start and end tags are written
            // as a pair.
            if (jdalw != null) {
                writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);
            }

            if (jdalw != null) {
                writer.WriteEndElement();
            }
        }
    }
}
