/*
 * Reuses or creates one element per namespace and name pair, and writes it as a start tag that is
 * closed at once.
 */
namespace kdbmv {
    using System.Xml;

    internal class EmptyXmlElement : wexba {
        public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace) {
            // The lookup key is the namespace, a slash, then the name, e.g. "urn:x/item".
            EmptyXmlElement cached = ponay.lrwvi<EmptyXmlElement>(xmlNamespace + "/" + elementName);
            var element = cached;

            if (element == null) {
                element = new EmptyXmlElement(elementName, xmlNamespace);
                ponay.vzuac(element);
            }

            return element;
        }

        public EmptyXmlElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
        }

        public void Write(XmlWriter writer, zfaav context) {
            // Nothing is written when yrova is null; the prefix comes from psryh through
            // ufwbr.hzvqx.
            if (this.yrova != null) {
                writer.WriteStartElement(ufwbr.hzvqx(this.psryh), this.yrova, this.psryh);
            }

            if (this.yrova != null) {
                writer.WriteEndElement();
            }
        }
    }
}
