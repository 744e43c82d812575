/*
 * Keeps one shared instance per namespace and name, and writes it as an XML element with no
 * content.
 */
using System.Xml;

namespace kweew {
    internal class EmptyElementName : eupgl {
        public static EmptyElementName GetOrCreate(string name, string ns) {
            // The cache key joins namespace and name with a slash, so name "a" in namespace
            // "urn:x" is stored under "urn:x/a".
            EmptyElementName element = qyxrb.mdnwh<EmptyElementName>(ns + "/" + name);
            if (element == null) {
                element = new EmptyElementName(name, ns);
                qyxrb.xgswa(element);
            }
            return element;
        }
        public EmptyElementName(string name, string ns) : base(name, ns) {
        }
        public void WriteTo(XmlWriter writer, medeb context) {
            // Start and end are written back to back, so the element is empty; when rlgsq is null,
            // nothing is written.
            if (rlgsq != null) {
                writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
            }
            if (rlgsq != null) {
                writer.WriteEndElement();
            }
        }
    }
}
