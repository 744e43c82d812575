/*
 * Models an element written with no content; GetOrCreate reuses a registered instance keyed by
 * namespace and name.
 */
namespace Ews.Schema;

internal class EmptyElementType : SchemaElementType
{
    public static EmptyElementType GetOrCreate(string localName, string namespaceUri)
    {
        // The key joins namespace and local name with a slash, so "urn:x" and "Item" give
        // "urn:x/Item".
        EmptyElementType element = SchemaTypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
        if (element == null)
        {
            element = new EmptyElementType(localName, namespaceUri);
            SchemaTypeRegistry.Register(element);
        }

        return element;
    }

    public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }

    /// <summary>
    /// Writes an empty element with its namespace's prefix, or nothing when LocalName is null.
    /// </summary>
    public void Write(System.Xml.XmlWriter writer, SerializationContext context)
    {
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
