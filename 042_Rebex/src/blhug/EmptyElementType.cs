/*
 * Keeps one shared instance per namespace and name pair and writes an element with no content, a
 * start tag closed at once, only when ukvcz is set.
 */
using System.Xml;
using System.Xml.Serialization;

namespace blhug {
    internal class EmptyElementType : vawtx {
        public static EmptyElementType GetOrCreate(string name, string ns) {
            // The cache key joins namespace and name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            EmptyElementType result = brisalix.oxryu<EmptyElementType>(ns + "/" + name);
            if (result == null) {
                result = new EmptyElementType(name, ns);
                // Registering the new instance lets later calls with the same key get it back.
                brisalix.gcqdu(result);
            }
            return result;
        }
        public EmptyElementType(string name, string ns) : base(name, ns) { }
        public void Write(System.Xml.XmlWriter? writer, gsxui context) {
            if ((ukvcz != null)) {
                writer!.WriteStartElement(xerbp.tsmtk(ecncq), ukvcz, ecncq);
            }
            if ((ukvcz != null)) {
                writer!.WriteEndElement();
            }
        }
    }
}
