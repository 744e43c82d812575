/*
 * Looks up or builds EmptyElement instances keyed by namespace and element name, and writes each
 * one as a start tag closed at once with no content; nothing is written when sbgtx is null.
 */
namespace mwksu {
    using System.Xml;

    internal class EmptyElement : bbjzz {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace) {
            // The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
            EmptyElement element = lmidz.lyuuo<EmptyElement>(xmlNamespace + "/" + elementName);
            if (element == null) {
                element = new EmptyElement(elementName, xmlNamespace);
                lmidz.qaijf(element);
            }
            return element;
        }

        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public void Write(XmlWriter writer, aamot context) {
            string text = this.sbgtx;
            if (text != null) {
                writer.WriteStartElement(swsxd.jdgfl(this.gkxqy), this.sbgtx, this.gkxqy);
            }
            // This tests the same field as the start tag, so each start is paired with one end.
            if (this.sbgtx != null) {
                writer.WriteEndElement();
            }
        }
    }
}
