/*
 * Writes an XML element that has no content under a given name and namespace, and reuses a
 * serializer found by lookup on that name and namespace, creating and storing a new one only when
 * the lookup returns null.
 */
using System.Xml;

namespace Rebex.Exchange {

    internal class EmptyElementSerializer : MVA {
        public EmptyElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // Empty
        }

        public static EmptyElementSerializer GetOrCreate(string elementName, string xmlNamespace) {
            // The key joins namespace and name with a slash, so namespace "urn:x" and name "Item"
            // give "urn:x/Item".
            EmptyElementSerializer h = EZ.R<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
            if (h == null) {
                h = new EmptyElementSerializer(elementName, xmlNamespace);
                EZ.Q(h);
            }
            return h;
        }

        public void Write(XmlWriter writer, JTN context) {
            // With a null name nothing is written; otherwise the start and end calls together emit
            // an element with no content.
            if (this.ElementName != null) {
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
