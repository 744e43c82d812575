/*
 * Looks up or builds an element descriptor by namespace and name, and writes it as a content-free
 * element when jemxu is set.
 */
using pgdhn;

namespace pgdhn {
    internal class ElementDescriptor : sknhi {
        public static ElementDescriptor GetOrCreate(string name, string ns) {
            // Key is ns, a slash, then name: ns "urn:a", name "b" gives "urn:a/b".
            ElementDescriptor descriptor = yewjh.srbdm<ElementDescriptor>(ns + "/" + name);
            if (descriptor == null) {
                descriptor = new ElementDescriptor(name, ns);
                yewjh.zuhto(descriptor);
            }
            return descriptor;
        }

        public ElementDescriptor(string name, string ns) : base(name, ns) {

        }

        public void Write(System.Xml.XmlWriter writer, iizqo context) {
            if (jemxu != null) {
                writer.WriteStartElement(gstll.gatkg(xaifw), jemxu, xaifw);
            }
            // Same check as above keeps start and end paired.
            if (jemxu != null) {
                writer.WriteEndElement();
            }
        }
    }
}
