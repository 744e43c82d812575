/*
 * Caches one definition per namespace and local name, and writes it as an empty element.
 */
namespace Rebex.Ews.Serialization;

internal class EmptyElementDefinition : ElementDefinition
{
    public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
    {
        // The key joins namespace and name with a slash, e.g. "urn:a" and "Item" give
        // "urn:a/Item".
        EmptyElementDefinition definition = DefinitionRegistry.Find<EmptyElementDefinition>(((namespaceUri) + "/") + localName);
        if (definition == null)
        {
            definition = new EmptyElementDefinition(localName, namespaceUri);
            // Later calls with the same pair reuse this instance.
            DefinitionRegistry.Register(definition);
        }

        return definition;
    }

    public EmptyElementDefinition(string localName, string namespaceUri)
        : base(localName, namespaceUri)
    {
    }

    public void WriteTo(System.Xml.XmlWriter writer, SerializationContext context)
    {
        // With a null Name nothing is written; the matching check below keeps start and end tags
        // paired.
        if (this.Name != null)
        {
            writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.Name, this.Namespace);
        }

        if (this.Name != null)
        {
            writer.WriteEndElement();
        }
    }
}
