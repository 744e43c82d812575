using System.Xml;

namespace gjgit {
    internal class EmptyElement : ugjjk {
        /// <summary>
        /// Returns cached or new instance of the class.
        /// </summary>
        public static EmptyElement GetInstance(string elementName, string xmlNamespace) {
            // The key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            string key = xmlNamespace + "/" + elementName;
            EmptyElement instance = nafjn.toyzo<EmptyElement>(key);
            if (instance == null) {
                instance = new EmptyElement(elementName, xmlNamespace);
                nafjn.jovnk(instance);
            }
            return instance;
        }

        public EmptyElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
        }

        /// <summary>
        /// Writes the value of the object into XML.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> where the output is written.</param>
        /// <param name="context">Serialization context.</param>
        public void Write(XmlWriter writer, leogy context) {
            // When nwttp is null, nothing is written.
            if (nwttp != null) {
                writer.WriteStartElement(gujos.jihxz(ukhkj), nwttp, ukhkj);
            }
            // This uses the same test as the start, so the end is never written unmatched; with no
            // content between, XmlWriter emits an empty element.
            if (nwttp != null) {
                writer.WriteEndElement();
            }
        }
    }
}
