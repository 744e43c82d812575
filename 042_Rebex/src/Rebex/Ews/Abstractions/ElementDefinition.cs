/*
 * Reuses a registered element definition for a namespace and name, creating and registering one
 * when none is found, and writes it as an empty XML element.
 */
namespace Rebex.Ews.Abstractions
{
    internal class ElementDefinition : XmlDefinition
    {
        public static ElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            ElementDefinition definition = DefinitionRegistry.Find<ElementDefinition>(namespaceUri + '/' + name);
            if (definition == null)
            {
                definition = new ElementDefinition(name, namespaceUri);
                DefinitionRegistry.Register(definition);
            }
            return definition;
        }
        public ElementDefinition(string name, string namespaceUri) :
            base(name, namespaceUri)
        {
        }
        public void WriteElement(System.Xml.XmlWriter writer, ItemBase item)
        {
            // With a null Name neither tag is written, so the output stays balanced.
            if (Name != null) writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), Name, NamespaceUri);
            if (Name != null) writer.WriteEndElement();
        }
    }
}
