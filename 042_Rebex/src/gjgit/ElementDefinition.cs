/*
 * Keeps one shared ElementDefinition per namespace and name pair, and writes it out as an XML
 * element with no content.
 */
using System.Xml;

namespace gjgit {
    internal class ElementDefinition : ugjjk {
        /// <summary>
        /// Returns the cached instance for the element, creating and registering it when missing.
        /// </summary>
        public static ElementDefinition GetOrCreate(string elementName, string xmlNamespace) {
            // The lookup key joins namespace and name with a slash, so namespace "urn:a" and name
            // "b" give "urn:a/b".
            ElementDefinition value = nafjn.toyzo<ElementDefinition>((xmlNamespace + ("/" + elementName)));
            if ((value == null)) {
                value = new ElementDefinition(elementName, xmlNamespace);
                // Registering the new instance makes later calls with the same pair return it
                // instead of building another.
                nafjn.jovnk(value);
            }
            return value;
        }
        
        public ElementDefinition(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Writes the item.
        /// </summary>
        public void Write(XmlWriter writer, eutpy parent) {
            // The start and end writes share one check on nwttp, so they always stay paired; when
            // nwttp is null, nothing is written.
            if ((nwttp != null)) {
                writer.WriteStartElement(gujos.jihxz(ukhkj), nwttp, ukhkj);
            }
            if ((nwttp != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
