/*
 * Writes an XML element with no content, reusing an instance found by a lookup keyed on namespace
 * and local name.
 */
using System.Xml;
using tuyxp;

namespace tuyxp
{
    internal class EmptyXmlElement : iabpz {
        public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri) {
            // Key example: namespace "urn:a", name "b" gives "urn:a/b".
            EmptyXmlElement element = zyvjj.ddpea<EmptyXmlElement>(namespaceUri + "/" + localName);
            // On a failed lookup, a new element is built and passed to ylnzi.
            if (element == null) {
                element = new EmptyXmlElement(localName, namespaceUri);
                zyvjj.ylnzi(element);
            }
            return element;
        }
        public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteTo(System.Xml.XmlWriter writer, btggx context) {
            // Start and end are written back to back, so the element has no children; a null pawua
            // writes nothing.
            if (pawua != null) {
                writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
            }
            if (pawua != null) {
                writer.WriteEndElement();
            }
        }
    }
}
