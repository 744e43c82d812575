/*
 * Writes an element that has no content. GetOrCreate shares one definition per namespace and name
 * through a cache, creating and adding one on a miss. Write emits a prefixed start tag and its
 * matching end tag.
 */
namespace Ews
{
    using System.Xml;

    internal class EmptyElementDefinition : ElementDefinition
    {
        public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key is the namespace URI, a slash, then the name; for example, "urn:x"
            // and "Item" give "urn:x/Item".
            EmptyElementDefinition definition = DefinitionCache.Find<EmptyElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(name, namespaceUri);
                DefinitionCache.Add(definition);
            }

            return definition;
        }

        public EmptyElementDefinition(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, ElementValue value)
        {
            // A null LocalName skips both the start and the end tag, so nothing is written and the
            // tags stay balanced.
            if (this.LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }

            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
