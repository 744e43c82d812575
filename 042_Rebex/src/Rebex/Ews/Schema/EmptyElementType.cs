/*
 * Writes an XML element with no content, keeping one shared type object per namespace and local
 * name in a registry. Write emits a start tag and its end tag, or nothing when the local name is
 * null.
 */
namespace Rebex.Ews.Schema;

using System.Xml;

internal class EmptyElementType : ElementType {
    public static EmptyElementType GetOrCreate(string localName, string namespaceUri) {
        // The registry key joins namespace and name with a slash, so "urn:x" and "Item" give
        // "urn:x/Item".
        EmptyElementType @as = ElementTypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
        if (@as == null) {
            @as = new EmptyElementType(localName, namespaceUri);
            ElementTypeRegistry.Register(@as);
        }
        return @as;
    }

    public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri) {
    }

    public void Write(XmlWriter writer, SerializationContext context) {
        if (LocalName != null) {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
        }
        // This uses the same null check as the start tag, so a closing tag is only written when
        // one was opened.
        if (LocalName != null) {
            writer.WriteEndElement();
        }
    }
}
