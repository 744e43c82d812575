/*
 * Gets or creates a cached definition for an XML element that has no content, and writes that
 * element as a start tag followed at once by its end tag.
 */
using System.Xml;
namespace Rebex.Ews.Serialization
{
    class EmptyElementDefinition : ElementDefinition
    {
        public static EmptyElementDefinition GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementDefinition definition = DefinitionRegistry.Find<EmptyElementDefinition>(ns + "/" + name);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(name, ns);
                DefinitionRegistry.Register(definition);
            }
            return definition;
        }
        public EmptyElementDefinition(string name, string ns)
            : base(name, ns)
        {
        }
        public void Write(XmlWriter writer, SerializationContext context)
        {
            // When Name is null, neither tag is written, so the call emits nothing.
            if (Name != null)
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            if (Name != null)
                writer.WriteEndElement();
        }
    }
}
