/*
 * Writes an empty XML element, with one shared instance per namespace and name pair held in the
 * gwqmp registry.
 */
using System.Xml;
namespace ojknl {
    internal class EmptyElementType : vbfwm {
        public static EmptyElementType GetOrCreate(string name, string ns) {
            // The lookup key joins the namespace and name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            EmptyElementType type = gwqmp.iwrve<EmptyElementType>(ns + "/" + name);
            if (type == null) {
                type = new EmptyElementType(name, ns);
                gwqmp.awksk(type);
            }
            return type;
        }
        public EmptyElementType(string name, string ns) : base(name, ns) {
        }
        public void Write(XmlWriter writer, vkcmu context) {
            // When kzayj is null, nothing is written at all.
            if (kzayj != null) {
                writer.WriteStartElement(sijpv.gksiz(veqot), kzayj, veqot);
            }
            if (kzayj != null) {
                writer.WriteEndElement();
            }
        }
    }
}
