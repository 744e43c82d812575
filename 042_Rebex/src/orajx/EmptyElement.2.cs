/*
 * Writes an empty XML element: GetOrCreate keys ozjys.tuzyi on namespaceUri + "/" + localName and,
 * on null, builds an instance and passes it to ozjys.mzjwl.
 */
using System.Xml;

namespace orajx {
    internal class EmptyElement : spxqb {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri) {
            EmptyElement element = ozjys.tuzyi<EmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EmptyElement(localName, namespaceUri);
                ozjys.mzjwl(element);
            }
            return element;
        }
        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(XmlWriter writer, bvash value) {
            // With lpvts null neither tag is written, so the call emits nothing.
            if (lpvts != null) {
                writer.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);
            }
            if (lpvts != null) {
                writer.WriteEndElement();
            }
        }
    }
}
