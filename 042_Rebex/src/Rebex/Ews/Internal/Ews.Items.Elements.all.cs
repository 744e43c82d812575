/*
 * Provides element names that are looked up in a shared name cache, created on a miss, and can
 * write themselves as empty XML elements.
 */
using System.Xml;
namespace Rebex.Ews.Internal
{
    internal class ElementName : QualifiedName
    {
        public static ElementName Get(string localName, string namespaceUri)
        {
            // The cache key joins the namespace and the local name, so "urn:x" and "Item" give
            // "urn:x/Item".
            var name = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                // On a miss, the method creates the name and adds it to the cache.
                name = new ElementName(localName, namespaceUri);
                NameCache.Add(name);
            }
            return name;
        }
        public ElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, WriterContext context)
        {
            // A null local name writes nothing. Otherwise the start and end tags are written back
            // to back, which produces an empty element whose prefix comes from its namespace.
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
