/*
 * Defines an element that is reused per namespace and name, and that writes itself as an element
 * with no content.
 */
namespace kfikn {
    internal class EmptyElement : jijhb {
        public static EmptyElement GetOrCreate(string name, string ns) {
            // The key joins namespace and name with a slash, so name "a" in namespace "urn:x"
            // gives "urn:x/a".
            EmptyElement element = pdlki.ackyd<EmptyElement>(ns + "/" + name);
            if (element == null) {
                element = new EmptyElement(name, ns);
                pdlki.khlbe(element);
            }
            return element;
        }
        public EmptyElement(string name, string ns) : base(name, ns) {
        }
        public void WriteTo(System.Xml.XmlWriter writer, kjtda context) {
            // When kuzhv is null, neither the start tag nor the end tag is written, so nothing is
            // emitted.
            if (kuzhv != null) {
                writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
            }
            if (kuzhv != null) {
                writer.WriteEndElement();
            }
        }
    }
}
