/*
 * Writes an XML element with no content, reusing instances looked up by a key built from namespace
 * and name and registering new ones.
 */
namespace iygxx {
    using System.Xml;
    internal class EmptyElement : fcrvq {
        public static EmptyElement GetOrCreate(
            string name,
            string namespaceUri) {
            // For name "a" in namespace "urn:x" the key is "urn:x/a"; a null lookup result leads
            // to creating and registering one.
            var element = lvzpn.ozsxj<EmptyElement>($"{namespaceUri}/{name}");
            if (element == null) {
                element=new EmptyElement(name, namespaceUri);
                lvzpn.yptgy(element);
            }
            return element;
        }
        public EmptyElement(
            string name,
            string namespaceUri): base(name, namespaceUri) {
        }
        public void Write(
            XmlWriter writer,
            ahjqp context) {
            // Start and end share the same ckpup check, so when it is null nothing is written;
            // context is unused.
            if (ckpup != null) {
                writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);
            }
            if (ckpup != null) {
                writer.WriteEndElement();
            }
        }
    }
}
