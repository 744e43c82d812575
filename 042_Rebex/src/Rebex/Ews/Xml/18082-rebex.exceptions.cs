/*
 * Gets or creates XML element types that have no content, and writes them. Get looks up a registry
 * by namespace and local name and registers a new instance when none is found. Write emits a start
 * tag followed at once by its end tag.
 */
using Rebex;
namespace Rebex.Ews.Xml
{
    internal class EmptyElementType : ElementType
    {
        public static EmptyElementType Get(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so namespace "urn:a" with name
            // "Item" gives "urn:a/Item".
            EmptyElementType element = ElementTypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new EmptyElementType(localName, namespaceUri);
                ElementTypeRegistry.Register(element);
            }
            return element;
        }

        public EmptyElementType(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, WriteContext context)
        {
            // A null LocalName writes nothing. Both checks test the same value, so the start and
            // end tags stay paired.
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
