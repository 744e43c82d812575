/*
 * Writes an XML element with no content for a qualified name, and reuses instances through a
 * shared name cache keyed by namespace and local name.
 */
using System.Xml;

namespace EwsInternal
{
    internal class EmptyElementName : QualifiedElementName
    {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            EmptyElementName name = ElementNameCache.Find<EmptyElementName>(namespaceUri + "/" + localName);
            // On a cache miss, the new name is registered so later lookups can find it.
            if (name == null)
            {
                name = new EmptyElementName(localName, namespaceUri);
                ElementNameCache.Register(name);
            }
            return name;
        }

        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteXml(System.Xml.XmlWriter writer, XmlWriteContext context)
        {
            // A null LocalName writes nothing; otherwise the start and end calls come back to
            // back, so the element has no children.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
