/*
 * Represents an XML element name, reusing one cached instance per namespace and local name, and
 * writes it as a prefixed element with no content.
 */
using System.Xml;

namespace EwsInternal
{
    internal class EwsElementName : EwsQualifiedName
    {
        public static EwsElementName Get(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, so namespace "urn:x" with
            // "Item" looks up "urn:x/Item".
            EwsElementName name = NameCache.Find<EwsElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new EwsElementName(localName, namespaceUri);
                NameCache.Add(name);
            }

            return name;
        }

        public EwsElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(System.Xml.XmlWriter writer, WriterContext context)
        {
            // A null local name writes nothing; otherwise the start and end tags are written back
            // to back.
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
