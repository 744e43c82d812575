/*
 * Looks up or creates a shared element type for an XML name and namespace, and writes that element
 * with no content.
 */
using System.Xml;
using System.Data.Common;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.Sockets;

#nullable enable
#nullable disable warnings
namespace Rebex.Ews.Schema {
    internal class XmlElementType : XmlNamedType {
        public static XmlElementType GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins namespace and local name with a slash, e.g. "urn:x" and "Item"
            // give "urn:x/Item".
            XmlElementType a = TypeRegistry.Get<XmlElementType>(namespaceUri + "/" + localName);
            if (a == null) {
                a = new XmlElementType(localName, namespaceUri);
                // Later calls with the same name and namespace get this instance back.
                TypeRegistry.Register(a);
            }
            return a;
        }

        public XmlElementType(string localName, string namespaceUri)
            : base(localName, namespaceUri) {
        }

        public void WriteElement(System.Xml.XmlWriter writer, SerializationContext context) {
            // A null local name writes nothing.
            if (LocalName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // Nothing is written between start and end, so the element is empty.
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
