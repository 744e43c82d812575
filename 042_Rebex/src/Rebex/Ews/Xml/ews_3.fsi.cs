/*
 * Writes an XML element with no content, reusing one registered instance per namespace and local
 * name; serializing emits a start tag and then its end tag, or writes nothing when the local name
 * is null.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace Rebex.Ews.Xml {
    internal class EmptyElement : XmlElementInfo {
        public static EmptyElement Create(String localName, String namespaceUri) {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElement ret = XmlTypeRegistry.TryGet<EmptyElement>(namespaceUri + "/" + localName);
            if (ret == null) {
                ret = new EmptyElement(localName, namespaceUri);
                XmlTypeRegistry.Register(ret);
            }
            return ret;
        }
        public EmptyElement(String localName, String namespaceUri) : base(localName, namespaceUri) {
        }
        public void Serialize(System.Xml.XmlWriter xmlwriter, SerializationContext context) {
            if (LocalName != null) {
                xmlwriter.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // This matches the check above, so an end tag is written only when a start tag was.
            if (LocalName != null) {
                xmlwriter.WriteEndElement();
            }
        }
    }
}
