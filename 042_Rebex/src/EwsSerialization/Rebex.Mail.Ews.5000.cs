/*
 * Writes a contentless XML element, reusing one instance per namespace and name through a shared
 * cache.
 */
using System.Xml;

namespace EwsSerialization {
    using Rebex.Net;

    internal class EmptyXmlElement : XmlElementDefinition {
        public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace) {
            // Key example: namespace "n" and name "Id" give "n/Id"; a miss creates and registers
            // an instance for later calls.
            EmptyXmlElement element = XmlElementCache.Find<EmptyXmlElement>(xmlNamespace + "/" + elementName);
            if (element == null) {
                element = new EmptyXmlElement(elementName, xmlNamespace);
                XmlElementCache.Register(element);
            }
            return element;
        }

        public EmptyXmlElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {

        }

        public void Write(XmlWriter writer, XmlWriteSettings settings) {
            // A null ElementName writes nothing; both checks must match so each start element gets
            // its end.
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }

            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
